namespace XSCAToolLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICAToolEvents_SinkHelper : _ICAToolEvents
    {
        
        public int m_dwCookie;
        
        internal _ICAToolEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }


    internal sealed partial class _ICAToolEvents_EventProvider : _ICAToolEvents_Event, IDisposable
    {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            IConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        203,
                        14,
                        19,
                        124,
                        3,
                        73,
                        115,
                        75,
                        180,
                        82,
                        157,
                        163,
                        245,
                        121,
                        137,
                        40});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = ((IConnectionPoint)(connectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _ICAToolEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }
        
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}

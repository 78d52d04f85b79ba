namespace XSKeyActivationCtlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DXSKeyActivationCtlEvents_SinkHelper : _DXSKeyActivationCtlEvents
    {
        
        public int m_dwCookie;
        
        internal _DXSKeyActivationCtlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }


    internal sealed partial class _DXSKeyActivationCtlEvents_EventProvider : _DXSKeyActivationCtlEvents_Event, IDisposable
    {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            IConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        196,
                        199,
                        182,
                        120,
                        222,
                        76,
                        175,
                        65,
                        179,
                        57,
                        82,
                        145,
                        235,
                        98,
                        226,
                        73});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = ((IConnectionPoint)(connectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _DXSKeyActivationCtlEvents_EventProvider(object connectionPointContainer)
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

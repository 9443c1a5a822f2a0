// Stand-in, not the control: it stands in for the native control's connection point and for the
// runtime's part of binding events, so the provider and sink code runs where there is no COM and
// no reader. The control's calls are not imitated.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace BelsaZa
{
    public sealed class ControlStandIn : IConnectionPointContainer, IConnectionPoint
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        readonly SortedDictionary<int, _IFPAPICtrlEvents> sinks = new SortedDictionary<int, _IFPAPICtrlEvents>();
        int lastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IFPAPICtrlEvents).GUID)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_IFPAPICtrlEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
                throw new COMException("No sink under cookie " + dwCookie, CONNECT_E_NOCONNECTION);
        }

        /// <summary>Fires an event as the control does: on every advised sink, in advise order.</summary>
        public void Raise(Action<_IFPAPICtrlEvents> fire)
        {
            foreach (var sink in new List<_IFPAPICtrlEvents>(sinks.Values))
                fire(sink);
        }

        /// <summary>
        /// What the runtime does on a caller's first +=: create the provider that the event
        /// interface's ComEventInterface attribute names, handing it this control.
        /// </summary>
        public _IFPAPICtrlEvents_Event CreateEventProvider()
        {
            var events = typeof(_IFPAPICtrlEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (_IFPAPICtrlEvents_Event)Activator.CreateInstance(events.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}

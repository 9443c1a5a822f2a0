namespace BelsaZa {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: `new FPAPICtrl()` creates FPAPICtrlClass, and its calls and events are
    /// those of IFPAPICtrl and _IFPAPICtrlEvents_Event.
    /// </summary>
    [ComImport]
    [Guid("89C1516C-0EDD-4078-86E3-507D906E7D92")]
    [CoClass(typeof(FPAPICtrlClass))]
    public interface FPAPICtrl : IFPAPICtrl, _IFPAPICtrlEvents_Event {
    }
}

/*
 * Declares the managed type for a COM fingerprint control so that C# code can create it and call
 * it directly, with no code of its own. Every method and event is extern, so the runtime sends
 * each call to the COM object through IFPAPICtrl and links events through the control's event
 * source. No call order or argument check happens in managed code: status codes, strings and
 * buffers pass through as the control gives them. Any rule about sequence, such as opening a
 * device before starting a capture, is held by the COM control.
 */
namespace BelsaZa {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid is the CLSID, so with FCanCreate a plain `new FPAPICtrlClass()` creates the COM
    /// object from it. ClassInterfaceType.None stops the runtime from making a class interface, so
    /// callers reach members only through the interfaces listed. The ComSourceInterfaces string is
    /// a list of event interface names split and ended by null characters, which is why it has a
    /// trailing "\0\0".
    /// </summary>
    [ComImport]
    [Guid("AD270EF3-E9EF-4928-BA2A-53205B9B5211")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("BelsaZa._IFPAPICtrlEvents\0\0")]
    public class FPAPICtrlClass : IFPAPICtrl, FPAPICtrl, _IFPAPICtrlEvents_Event {
        /// <summary>
        /// InternalCall with extern means the runtime supplies the body and forwards the call to
        /// the same-named member of IFPAPICtrl. Each DispId here has to match the one on the
        /// interface for late-bound callers to reach the right member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern short OpenDevice();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern short CloseDevice();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern short StartGetFeature();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern short StopGetFeature();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern short StartGetTemplate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern short StopGetTemplate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceSN();
        /// <summary>
        /// Each `ref byte` passes the address of a single byte, so callers pass `ref buffer[0]` to
        /// hand over a whole array. No length goes with it, so each buffer must be at least as long
        /// as whatever the control reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern short Verify([In] ref byte feature1, [In] ref byte feature2);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern short GetDeviceCode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int GetDevicePid();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int GetDeviceVid();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern short GetImgWidth();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern short GetImgHeight();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern short AutoSelectDevice();
        /// <summary>
        /// [In, Out] on a `ref short` lets the control write codes back into the caller's storage
        /// from the passed element onward. The buffer behind `ref codes[0]` must be big enough for
        /// everything written. The returned short is passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern short EnumDevices([In, Out] ref short deviceCodes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void SetBootDevice([In] short deviceCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern short EnumSensors();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void SetBootSensor([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceName([In] short deviceCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern short InitDevice();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern short UnInitDevice();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern short SetParameter([In] int type, [In] int parameter, [In] int value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int GetParameter([In] int type, [In] int parameter);
        /// <summary>
        /// Both strings are turned into BSTRs just for the length of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void SetEnParameter([In, MarshalAs(UnmanagedType.BStr)] string enkey, [In, MarshalAs(UnmanagedType.BStr)] string eniv);
        /// <summary>
        /// Unlike Verify, the length is passed explicitly alongside the first-byte reference. For a
        /// 512-byte array the call is `ByteArrayToBase64String(ref buf[0], 512)`, and the returned
        /// BSTR becomes a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ByteArrayToBase64String([In] ref byte arraybuf, [In] uint arraybufLength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern short VerifyWithBase64String([In, MarshalAs(UnmanagedType.BStr)] string feature1ofBase64, [In, MarshalAs(UnmanagedType.BStr)] string feature2ofBase64);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern short SelectDeviceWithCLSID([In, MarshalAs(UnmanagedType.BStr)] string deviceCOMClsid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern int GetiCurDpiParameter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceAID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern short GetCurentFeatureNum();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern short VerifyWithHexString([MarshalAs(UnmanagedType.BStr)] string FeatureHex1, [MarshalAs(UnmanagedType.BStr)] string FeatureHex2);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern short VerifyWithHexOcxTemplate([MarshalAs(UnmanagedType.BStr)] string strHexTemp, [MarshalAs(UnmanagedType.BStr)] string strHexFeature);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern short InitVerify();
        /// <summary>
        /// The three out parameters are BSTRs set by the control and turned into managed strings
        /// after it returns. The input hex string is only marshalled inward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern short ParseOcxTemplate([In, MarshalAs(UnmanagedType.BStr)] string strHexTemp, [MarshalAs(UnmanagedType.BStr)] out string strFingerPos, [MarshalAs(UnmanagedType.BStr)] out string strOper, [MarshalAs(UnmanagedType.BStr)] out string strFingerData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void Open(int mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern void SetDataByIndex([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string DataValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDataByIndex([In] int index);
        /// <summary>
        /// The ref BSTRs are marshalled both in and out, so the caller must pass string variables,
        /// and their values after the call come from the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern void SelectDevice([MarshalAs(UnmanagedType.BStr)] ref string deviceName, [MarshalAs(UnmanagedType.BStr)] ref string ClassID, int mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceList();
        /// <summary>
        /// The runtime supplies these extern event accessors. Subscribing a handler links it
        /// through the control's connection point for the source interface named in
        /// ComSourceInterfaces, and the handler runs when the control fires that event.
        /// </summary>
        public virtual extern event _IFPAPICtrlEvents_FingerPrintStateEventHandler FingerPrintState;
        public virtual extern event _IFPAPICtrlEvents_FeatureCallbackEventHandler FeatureCallback;
        public virtual extern event _IFPAPICtrlEvents_TemplateCallbackEventHandler TemplateCallback;
        public virtual extern event _IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler FingerPrintStateOfBae64;
        public virtual extern event _IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler FeatureCallbackOfBae64;
        public virtual extern event _IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler TemplateCallbackOfBae64;
        public virtual extern event _IFPAPICtrlEvents_TemplateComboCallBackEventHandler TemplateComboCallBack;
        public virtual extern event _IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler FingerPrintStateOfHex;
        public virtual extern event _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler FeatureCallbackOfHex;
        public virtual extern event _IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler TemplateCallbackOfHex;
        public virtual extern event _IFPAPICtrlEvents_OnImageErrorEventHandler OnImageError;
    }
}

/*
 * Declares the managed side of a COM control's outgoing dispatch interface. The control fires
 * eleven callbacks, each under a fixed dispatch ID. `_IFPAPICtrlEvents` describes those callbacks
 * as the control calls them. `_IFPAPICtrlEvents_Event` turns them into .NET events, and a separate
 * provider type connects to the control when a handler first subscribes. Each delegate below gives
 * the handler signature for one event, with parameters matching the same-named interface method.
 */
namespace BelsaZa
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must equal the IID of the control's source interface, because the connection point
    /// is looked up by that IID. Because the interface is IDispatch-only, calls arrive through
    /// Invoke by dispatch ID, and member order has no effect.
    /// </summary>
    [ComImport, Guid("7BEA5C9C-EC92-4FD7-8DB0-F20780E8499C"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFPAPICtrlEvents
    {
        /// <summary>
        /// The runtime supplies these bodies (InternalCall, Runtime), so nothing here is
        /// implemented in C#. The sink routes each incoming call by its DispId number, not by
        /// method name. Changing an ID means the callback the control fires under the old number no
        /// longer reaches that handler.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FingerPrintState([In] ref byte imgDataBuf, [In] short imgWidth, [In] short imgHeight, [In] short nowStep, [In] short nowState);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FeatureCallback([In] ref byte featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void TemplateCallback([In] ref byte featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
        /// <summary>
        /// The string variants carry their payload as a BSTR rather than as a byte reference. Only
        /// the image variants add an explicit buffer length; the feature and template variants pass
        /// just a size argument.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FingerPrintStateOfBae64([In, MarshalAs(UnmanagedType.BStr)] string imgDataBuf, [In] uint imgDataBufLength, [In] short imgWidth, [In] short imgHeight, [In] short nowStep, [In] short nowState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void FeatureCallbackOfBae64([In, MarshalAs(UnmanagedType.BStr)] string featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TemplateCallbackOfBae64([In, MarshalAs(UnmanagedType.BStr)] string featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
        /// <summary>
        /// These ref parameters, unlike the others, have no [In], so the buffer byte and Combo are
        /// marshalled by reference in both directions.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TemplateComboCallBack(ref byte featureDateBuf, ref int Combo, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FingerPrintStateOfHex([In, MarshalAs(UnmanagedType.BStr)] string imgDataBuf, [In] uint imgDataBufLen, [In] short imgWidth, [In] short imgHeight, short nowStep, short nowState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void FeatureCallbackOfHex([In, MarshalAs(UnmanagedType.BStr)] string featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void TemplateCallbackOfHex([In, MarshalAs(UnmanagedType.BStr)] string TemplateDataBuf, [In] short TemplateSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
        /// <summary>
        /// The message arrives as a reference to a single byte rather than a string, and no length
        /// parameter accompanies it.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnImageError([In] ref byte StrErrorMessage, [In] uint ErrorCode);
    }

    /// <summary>
    /// The events a caller subscribes to with +=; on the first subscription the runtime creates
    /// the provider named here, which advises a sink on the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IFPAPICtrlEvents), typeof(_IFPAPICtrlEvents_EventProvider)), ComVisible(false)]
    public interface _IFPAPICtrlEvents_Event
    {
        /// <summary>
        /// Each event pairs with the interface method of the same name. The provider's sink
        /// forwards that method's arguments unchanged, so a handler must accept the same parameter
        /// list.
        /// </summary>
        event _IFPAPICtrlEvents_FingerPrintStateEventHandler FingerPrintState;
        event _IFPAPICtrlEvents_FeatureCallbackEventHandler FeatureCallback;
        event _IFPAPICtrlEvents_TemplateCallbackEventHandler TemplateCallback;
        event _IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler FingerPrintStateOfBae64;
        event _IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler FeatureCallbackOfBae64;
        event _IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler TemplateCallbackOfBae64;
        event _IFPAPICtrlEvents_TemplateComboCallBackEventHandler TemplateComboCallBack;
        event _IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler FingerPrintStateOfHex;
        event _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler FeatureCallbackOfHex;
        event _IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler TemplateCallbackOfHex;
        event _IFPAPICtrlEvents_OnImageErrorEventHandler OnImageError;
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any COM type export, so only managed
    /// subscribers use them. Their parameter lists copy the matching interface methods, including
    /// the [In] and BStr marshalling attributes.
    /// </summary>
    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_FeatureCallbackEventHandler([In] ref byte featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);

    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler([In, MarshalAs(UnmanagedType.BStr)] string featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);

    [ComVisible(false), Serializable]
    public delegate void _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler([In, MarshalAs(UnmanagedType.BStr)] string featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);

    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_FingerPrintStateEventHandler([In] ref byte imgDataBuf, [In] short imgWidth, [In] short imgHeight, [In] short nowStep, [In] short nowState);

    /// <summary>
    /// The length arrives as a uint, separate from the width and height.
    /// </summary>
    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler([In, MarshalAs(UnmanagedType.BStr)] string imgDataBuf, [In] uint imgDataBufLength, [In] short imgWidth, [In] short imgHeight, [In] short nowStep, [In] short nowState);

    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler([In, MarshalAs(UnmanagedType.BStr)] string imgDataBuf, [In] uint imgDataBufLen, [In] short imgWidth, [In] short imgHeight, short nowStep, short nowState);

    /// <summary>
    /// A handler receives the error code as an unsigned value alongside the single referenced
    /// message byte.
    /// </summary>
    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_OnImageErrorEventHandler([In] ref byte StrErrorMessage, [In] uint ErrorCode);

    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_TemplateCallbackEventHandler([In] ref byte featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);

    [ComVisible(false), Serializable]
    public delegate void _IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler([In, MarshalAs(UnmanagedType.BStr)] string featureDataBuf, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);

    [Serializable, ComVisible(false)]
    public delegate void _IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler([In, MarshalAs(UnmanagedType.BStr)] string TemplateDataBuf, [In] short TemplateSize, [In] short pressTimes, [In] short featureNum, [In] short gType);

    /// <summary>
    /// Here featureDateBuf and Combo are out rather than ref. Every handler must therefore assign
    /// both before returning, as C# requires for out parameters.
    /// </summary>
    [ComVisible(false), Serializable]
    public delegate void _IFPAPICtrlEvents_TemplateComboCallBackEventHandler(out byte featureDateBuf, out int Combo, [In] short featureSize, [In] short pressTimes, [In] short featureNum, [In] short gType);
}

/*
 * Declares the COM interface the control implements, so that the runtime can send calls to it
 * either by vtable slot or by dispatch id. FPAPICtrlClass forwards all of its methods to these
 * members. The slot order and the DispIds here must therefore stay matched with the native control
 * and with the class.
 */
namespace BelsaZa {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid is the IID the runtime asks the COM object for. FDual marks the interface as usable
    /// both through its vtable and through IDispatch. Vtable slots follow the order of declaration,
    /// so reordering or inserting members shifts every later slot and sends calls to the wrong
    /// native method.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("89C1516C-0EDD-4078-86E3-507D906E7D92")]
    [ComImport]
    public interface IFPAPICtrl {
        /// <summary>
        /// The DispIds run from 1 to 40 in declaration order, and late-bound calls are resolved by
        /// these numbers, not by name.
        /// </summary>
        [DispId(1)]
        short OpenDevice();
        [DispId(2)]
        short CloseDevice();
        [DispId(3)]
        short StartGetFeature();
        [DispId(4)]
        short StopGetFeature();
        [DispId(5)]
        short StartGetTemplate();
        [DispId(6)]
        short StopGetTemplate();
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceSN();
        /// <summary>
        /// Each argument is the address of one byte, so the caller passes the first element of its
        /// feature buffer, and that buffer must cover all the control reads, since no length is
        /// passed.
        /// </summary>
        [DispId(8)]
        short Verify([In] ref byte feature1, [In] ref byte feature2);
        [DispId(9)]
        short GetDeviceCode();
        [DispId(10)]
        int GetDevicePid();
        [DispId(11)]
        int GetDeviceVid();
        [DispId(12)]
        short GetImgWidth();
        [DispId(13)]
        short GetImgHeight();
        [DispId(14)]
        short AutoSelectDevice();
        /// <summary>
        /// The control may write into the caller's short buffer from this element onward, so the
        /// buffer must be big enough for its output.
        /// </summary>
        [DispId(15)]
        short EnumDevices([In, Out] ref short deviceCodes);
        [DispId(16)]
        void SetBootDevice([In] short deviceCode);
        [DispId(17)]
        short EnumSensors();
        [DispId(18)]
        void SetBootSensor([In] short index);
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceName([In] short deviceCode);
        [DispId(20)]
        short InitDevice();
        [DispId(21)]
        short UnInitDevice();
        [DispId(22)]
        short SetParameter([In] int type, [In] int parameter, [In] int value);
        [DispId(23)]
        int GetParameter([In] int type, [In] int parameter);
        [DispId(24)]
        void SetEnParameter([In, MarshalAs(UnmanagedType.BStr)] string enkey, [In, MarshalAs(UnmanagedType.BStr)] string eniv);
        /// <summary>
        /// The length says how many bytes from the referenced first element are converted.
        /// </summary>
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ByteArrayToBase64String([In] ref byte arraybuf, [In] uint arraybufLength);
        [DispId(26)]
        short VerifyWithBase64String([In, MarshalAs(UnmanagedType.BStr)] string feature1ofBase64, [In, MarshalAs(UnmanagedType.BStr)] string feature2ofBase64);
        [DispId(27)]
        short SelectDeviceWithCLSID([In, MarshalAs(UnmanagedType.BStr)] string deviceCOMClsid);
        [DispId(28)]
        int GetiCurDpiParameter();
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceAID();
        [DispId(30)]
        short GetCurentFeatureNum();
        [DispId(31)]
        short VerifyWithHexString([MarshalAs(UnmanagedType.BStr)] string FeatureHex1, [MarshalAs(UnmanagedType.BStr)] string FeatureHex2);
        [DispId(32)]
        short VerifyWithHexOcxTemplate([MarshalAs(UnmanagedType.BStr)] string strHexTemp, [MarshalAs(UnmanagedType.BStr)] string strHexFeature);
        [DispId(33)]
        short InitVerify();
        /// <summary>
        /// The three out BSTRs are allocated by the control, and the marshaler turns them into
        /// managed strings.
        /// </summary>
        [DispId(34)]
        short ParseOcxTemplate([In, MarshalAs(UnmanagedType.BStr)] string strHexTemp, [MarshalAs(UnmanagedType.BStr)] out string strFingerPos, [MarshalAs(UnmanagedType.BStr)] out string strOper, [MarshalAs(UnmanagedType.BStr)] out string strFingerData);
        [DispId(35)]
        void Open(int mode);
        [DispId(36)]
        void Close();
        [DispId(37)]
        void SetDataByIndex([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string DataValue);
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDataByIndex([In] int index);
        /// <summary>
        /// Both ref strings can be rewritten by the control.
        /// </summary>
        [DispId(39)]
        void SelectDevice([MarshalAs(UnmanagedType.BStr)] ref string deviceName, [MarshalAs(UnmanagedType.BStr)] ref string ClassID, int mode);
        /// <summary>
        /// This is the last vtable slot, so any new member has to be added after it to keep earlier
        /// slots in place.
        /// </summary>
        [DispId(40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceList();
    }
}

/*
 * Binds a native image-processing library loaded from HKR_BaseAlgorithm.dll. It declares status
 * codes, buffer limits, structs that copy the native input and output records field for field,
 * enums for type codes, and a thin wrapper around one native handle. The handle field is zero
 * until the create call fills it, so creation comes before every other instance call. A caller
 * then initialises with maximum image dimensions, may read or set named integers or load saved
 * configuration, and passes unmanaged pointers to marshaled input and output structs to the
 * process call. Each wrapper returns the native int status unchanged, and ByteToStruct rebuilds
 * any struct from raw bytes.
 */
using System.Runtime.InteropServices;
using System;

namespace DRARELOR.Scan.HKSDK
{
    /// <summary>
    /// Each instance holds at most one native handle at a time. Releasing it is left to the caller
    /// through HKR_DestroyHandle_CSI: neither the constructor nor the finalizer calls native code.
    /// All nested types are public and sit inside the class, so callers name them as
    /// CBaseAlgorithm.HKR_IMAGE and so on.
    /// </summary>
    public class CBaseAlgorithm
    {
        /// <summary>
        /// The opaque native instance pointer. It is written only by HKR_CreateHandle through its
        /// ref parameter and passed by value to every other native call, so it is per-instance
        /// state that all wrapper methods share.
        /// </summary>
        private nint handle;

        /// <summary>
        /// Plain ints rather than bool so they can go straight into the 4-byte int flag fields of
        /// the structs below, such as nInitFlag, nUseMask and nROIEnable. A C# bool would need a
        /// cast there.
        /// </summary>
        public const int HKR_TRUE = 1;                      // 真
        public const int HKR_FALSE = 0;                     // 假

        /// <summary>
        /// Zero is the only success value defined here. Every wrapper method returns the native int
        /// as is and throws nothing, so each result has to be compared with HKR_OK by the caller.
        /// </summary>
        public const int HKR_OK = (0x0);                    //!< 0, 对外部分的错误码，在该接口可能返回的错误码前加HKR_BA_
        /// <summary>
        /// The unchecked cast is needed because 0x90000001 is 2415919105 as an unsigned number,
        /// above int.MaxValue (2147483647). Without it the constant expression does not compile.
        /// With it the bits are reinterpreted in two's complement, giving the negative value in the
        /// trailing comment.
        /// </summary>
        public const int HKR_E_PARAMETER = (unchecked((int)0x90000001));      //!< -1879048191, 传入的参数错误
        public const int HKR_E_RESOURCE = (unchecked((int)0x90000002));      //!< -1879048190, 资源问题
        public const int HKR_E_CALLORDER = (unchecked((int)0x90000003));      //!< -1879048189, 调用顺序问题
        public const int HKR_E_BUFFEROVER = (unchecked((int)0x90000004));      //!< -1879048188, buff大小不够用
        public const int HKR_E_UNSUPPORT = (unchecked((int)0x90000005));      //!< -1879048187, 当前接口或功能不支持
        public const int HKR_E_ALGORITHM = (unchecked((int)0x90000006));      //!< -1879048186, 算法错误
        public const int HKR_E_CONFIG = (unchecked((int)0x90000007));      //!< -1879048185, 配置问题
        public const int HKR_E_NET = (unchecked((int)0x90000008));      //!< -1879048184, 网络问题
        public const int HKR_E_NODATA = (unchecked((int)0x90000009));      //!< -1879048183, 无数据
        public const int HKR_E_PRECONDITION = (unchecked((int)0x9000000a));      //!< -1879048182, 前置任务(如先调1，再调用2)错误
        public const int HKR_E_IMAGEINFOMATCH = (unchecked((int)0x9000000b));      //!< -1879048181, 图像信息不匹配
        /// <summary>
        /// The general codes run from 0x90000001 to 0x9000000B and then jump to 0x900000FF, so a
        /// new general code fits in the gap without colliding with the algorithm block that starts
        /// at 0x90000100.
        /// </summary>
        public const int HKR_E_UNKNOW = (unchecked((int)0x900000FF));      //!< -1879047937, 出错，未知原因

        /// <summary>
        /// From here the algorithm codes are consecutive, from 0x90000100 up to 0x9000012B, each
        /// one more than the previous. Inserting a value in the middle would shift the numbers that
        /// native return values are compared against.
        /// </summary>
        public const int HKR_E_ALGORITHM_CPUID = (unchecked((int)0x90000100));      //!< -1879047936, //算法CPU ID不匹配
        public const int HKR_E_ALGORITHM_STEP = (unchecked((int)0x90000101));      //!< -1879047935, //算法内部步骤错误
        public const int HKR_E_ALGORITHM_DATA_SIZE = (unchecked((int)0x90000102));      //!< -1879047934, //算法内部数据大小错误
        public const int HKR_E_ALGORITHM_BAD_ARG = (unchecked((int)0x90000103));      //!< -1879047933, //错误的参数
        public const int HKR_E_ALGORITHM_EXPIRE = (unchecked((int)0x90000104));      //!< -1879047932, //算法过期
        public const int HKR_E_ALGORITHM_ENCRYPT = (unchecked((int)0x90000105));      //!< -1879047931, //加密错误
        public const int HKR_E_ALGORITHM_CALL_BACK = (unchecked((int)0x90000106));      //!< -1879047930, //内存回调错误
        public const int HKR_E_ALGORITHM_OVER_MAX_MEM = (unchecked((int)0x90000107));      //!< -1879047929, //超出算法最大内存
        public const int HKR_E_ALGORITHM_NULL_PTR = (unchecked((int)0x90000108));      //!< -1879047928, //空指针

        public const int HKR_E_ALGORITHM_PARAM_NUM = (unchecked((int)0x90000109));      //!< -1879047927, //参数个数错误
        public const int HKR_E_ALGORITHM_PARAM_VALUE = (unchecked((int)0x9000010A));      //!< -1879047926, //参数值错误
        public const int HKR_E_ALGORITHM_PARAM_INDEX = (unchecked((int)0x9000010B));      //!< -1879047925, //参数索引错误

        public const int HKR_E_ALGORITHM_FUNC_SIZE = (unchecked((int)0x9000010C));      //!< -1879047924, //函数参数Handle结构体大小不匹配
        public const int HKR_E_ALGORITHM_FUNC_TYPE = (unchecked((int)0x9000010D));      //!< -1879047923, //函数参数Handle的算法类型错误

        public const int HKR_E_ALGORITHM_PRC_SIZE = (unchecked((int)0x9000010E));      //!< -1879047922, //进程函数参数的Input结构体大小不匹配
        public const int HKR_E_ALGORITHM_PRC_TYPE = (unchecked((int)0x9000010F));      //!< -1879047921, //进程函数参数的Input的算法类型错误

        public const int HKR_E_ALGORITHM_CFG_SIZE = (unchecked((int)0x90000110));      //!< -1879047920, //配置函数参数大小错误
        public const int HKR_E_ALGORITHM_CFG_TYPE = (unchecked((int)0x90000111));      //!< -1879047919, //配置函数参数类型错误

        public const int HKR_E_ALGORITHM_IMG_DATA_NULL = (unchecked((int)0x90000112));      //!< -1879047918, //图像数据为空
        public const int HKR_E_ALGORITHM_IMG_STEP = (unchecked((int)0x90000113));      //!< -1879047917, //图像记录的数据行数不符
        public const int HKR_E_ALGORITHM_IMG_SIZE = (unchecked((int)0x90000114));      //!< -1879047916, //图像大小错误
        public const int HKR_E_ALGORITHM_IMG_FORMAT = (unchecked((int)0x90000115));      //!< -1879047915, //图像格式错误

        public const int HKR_E_ALGORITHM_MEM_ADDR_ALIGN = (unchecked((int)0x90000116));      //!< -1879047914, //地址对齐错误
        public const int HKR_E_ALGORITHM_MEM_SIZE_ALIGN = (unchecked((int)0x90000117));      //!< -1879047913, //空间大小对齐错误
        public const int HKR_E_ALGORITHM_MEM_LACK = (unchecked((int)0x90000118));      //!< -1879047912, //内存空间不足
        public const int HKR_E_ALGORITHM_MEM_ALIGN = (unchecked((int)0x90000119));      //!< -1879047911, //内存对齐错误
        public const int HKR_E_ALGORITHM_MEM_NULL = (unchecked((int)0x9000011A));      //!< -1879047910, //内存指针为空

        public const int HKR_E_ALGORITHM_ABILITY_ARG = (unchecked((int)0x9000011B));      //!< -1879047909, //能力参数集错误
        public const int HKR_E_ALGORITHM_UNKNOW = (unchecked((int)0x9000011C));      //!< -1879047908, //算法新增错误类型

        /// <summary>
        /// As ints every code here is negative, so a signed test code &gt;= HKR_E_ALGORITHM_WARNING
        /// also accepts HKR_OK (0) and any positive value. For example, 0x9000011E becomes
        /// -1879047906, which is above -1879047907 as required, but 0 passes as well. Check for
        /// HKR_OK first, or compare the values as uint.
        /// </summary>
        public const int HKR_E_ALGORITHM_WARNING = (unchecked((int)0x9000011D));      //!< -1879047907, /**算法返回告警类型的起始值，所有大于等于该值的均是警告类型*/
        public const int HKR_E_ALGORITHM_CBSTSERR = (unchecked((int)0x9000011E));      //!< -1879047906, //标定板状态错误(方格、斑点标定板)
        public const int HKR_E_ALGORITHM_CBSTSLOC = (unchecked((int)0x9000011F));      //!< -1879047905, //标定板定位失败(斑点标定板)
        public const int HKR_E_ALGORITHM_CBSTSCALIB = (unchecked((int)0x90000120));      //!< -1879047904, //标定板标定失败

        /// <summary>
        /// These codes are above 0x9000011D, so by the threshold rule on HKR_E_ALGORITHM_WARNING
        /// they fall on the warning side of that comparison, like the calibration-board codes just
        /// before them.
        /// </summary>
        public const int HKR_E_ROI_TOO_SMALL = (unchecked((int)0x90000121));      //!< -1879047903, 送入ROI太小
        public const int HKR_E_IMG_ABILITY_TOO_SMALL = (unchecked((int)0x90000122));      //!< -1879047902, 图像能力太小
        public const int HKR_E_CHARACTER_ABILITY_TOO_SMALL = (unchecked((int)0x90000123));      //!< -1879047901, 目标字符能力太小
        public const int HKR_E_NOT_FOUND_TEXT = (unchecked((int)0x90000124));      //!< -1879047900, 未检测到文本
        public const int HKR_E_DETECT_ILLEGAL_ANGLE = (unchecked((int)0x90000125));      //!< -1879047899, 字符检测到非法角度
        public const int HKR_E_NO_FONT_FILE = (unchecked((int)0x90000126));      //!< -1879047898, 无有效字库文件
        public const int HKR_E_NO_TRAIN_DATA = (unchecked((int)0x90000127));      //!< -1879047897, 无训练数据
        public const int HKR_E_TEXT_DETECT_OUT = (unchecked((int)0x90000128));      //!< -1879047896, 文本超出限制
        public const int HKR_E_TEXT_BOX_INVALID = (unchecked((int)0x90000129));      //!< -1879047895, 文本框无效
        public const int HKR_E_FONT_MISMATCH = (unchecked((int)0x9000012A));      //!< -1879047894, 字符与字库不符
        public const int HKR_E_FONT_NO_MATCHING_TYPE = (unchecked((int)0x9000012B));      //!< -1879047893, 无匹配字号

        /// <summary>
        /// These limits repeat the SizeConst literals used in the struct attributes below. For
        /// example, 256 equals the length of nLumHist and nImgHist. The attributes write the
        /// numbers out rather than naming these constants, so a changed limit has to be changed in
        /// both places.
        /// </summary>
        public const int HKR_IMG_HIST_BIN_NUM = 256;
        /// <summary>
        /// Matches the 16-slot point and angle arrays in the align and homography input structs.
        /// </summary>
        public const int HKR_MAX_POINT_NUM = 16;
        /// <summary>
        /// Matches the 625-entry stCorner array in HKR_CALIBBOARDCALIB_OUTPUT.
        /// </summary>
        public const int HKR_MAX_CORNER_NUM = 625;
        /// <summary>
        /// Matches the 200-entry match and outline arrays in the pattern-match outputs and the 200
        /// points in HKR_MODELSHOW_OUTPUT_.
        /// </summary>
        public const int HKR_PATMATCH_MAX_MATCH_NUM = 200;
        /// <summary>
        /// Matches the 1024-entry stPointList in HKR_PATMATCH_EDGEPOINTS_OUT.
        /// </summary>
        public const int HKR_PATMATCH_MAX_FEATURE_NUM = 1024;
        /// <summary>
        /// The maximum matches the 24 inline stBarRegion slots in the barcode input and output
        /// structs. The minimum of 1 has no counterpart in any attribute here.
        /// </summary>
        public const int HKR_BCRPROC_LOC_BAR_NUM_MAX = 24;
        public const int HKR_BCRPROC_LOC_BAR_NUM_MIN = 1;
        /// <summary>
        /// Matches the 256-byte pchCharacter buffer in HKR_BCRPROC_BCR_INFO.
        /// </summary>
        public const int HKR_BCRPROC_CODE_LEN_MAX = 256;
        /// <summary>
        /// Matches the 256-byte chCodeStr buffer in HKR_TDCRPROC_CODE_INFO.
        /// </summary>
        public const int HKR_TDCR_CHARATER_LEN_MAX = 256;
        /// <summary>
        /// Matches the 32-entry character arrays of the OCR segment and predict structs.
        /// </summary>
        public const int HKR_OCR_MAX_TEXT_LEN = 32;
        /// <summary>
        /// Matches the two-entry nPredictLabel and nPredictScore arrays.
        /// </summary>
        public const int HKR_OCR_MAX_PREDICT_NUM = 2;
        /// <summary>
        /// Matches the 1000-entry arrays of the OCR font test and train structs.
        /// </summary>
        public const int HKR_OCR_MAX_FONT_TRAIN_NUM = 1000;
        /// <summary>
        /// None of the structs carries a StructLayout attribute, so C# gives them sequential
        /// layout. Field order here is therefore the native memory order, and reordering or
        /// inserting a field moves every later offset. Each ByValArray is laid out inline.
        /// Marshal.StructureToPtr rejects an embedded array whose length differs from its
        /// SizeConst, so a struct built in managed code needs its arrays allocated at exactly those
        /// lengths.
        /// </summary>
        public struct HKR_ALIGNCALCTRANS_INPUT
        {
            public float fBelta;
            /// <summary>
            /// An embedded HKR_POINT_F is laid out inline, reserved words included, so it adds its
            /// full marshaled size here rather than a pointer.
            /// </summary>
            public HKR_POINT_F stMarkObj;
            /// <summary>
            /// Nearly every struct ends with this 32-word reserved block, 128 bytes that add to
            /// every marshaled size and to every copy made by value.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNCALCTRANS_OUTPUT
        {
            public HKR_POINT_F stTrans;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// All 16 slots of each array are marshaled whatever nTransNum and nRotNum hold. The size
        /// 16 equals HKR_MAX_POINT_NUM, and each point slot is a full HKR_POINT_F.
        /// </summary>
        public struct HKR_ALIGNINIT_INPUT
        {
            public int nTransNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public HKR_POINT_F[] stDeltaObjs;//16];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public HKR_POINT_F[] stTransPts;//16];
            public HKR_POINT_F tMarkPt0;
            public int nRotNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public float[] fDeltaAlpha;//16];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public HKR_POINT_F[] stMarkPta;//16];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNINIT_OUTPUT
        {
            /// <summary>
            /// Nine floats, the element count of a 3×3 matrix. The same 9-float block recurs in the
            /// homography, align and calibration structs, so a matrix read from one output can be
            /// copied element by element into another input's array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            public float fErr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNOPTI_INPUT
        {
            public int nRotNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public float[] fBelta;//16];
            public HKR_POINT_F stMarkPt0;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public HKR_POINT_F[] stMarkPt;//16];
            /// <summary>
            /// The input carries a 9-float matrix and the output below returns one of the same
            /// length, so a matrix can be handed through both unchanged.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNOPTI_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNSCALEMAT_INPUT
        {
            public HKR_POINT_F stImgPt0;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public float[] fScaleMat;// 4];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNSCALEMAT_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fTransMat;//9];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNTARCALIB_INPUT
        {
            public HKR_POINT_F stPtObj1;
            public HKR_POINT_F stPtObj2;
            public HKR_POINT_F stPtTar1;
            public HKR_POINT_F stPtTar2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ALIGNTARCALIB_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fMat;// 9];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Pairs an input angle with a 9-float matrix. The output returns a single float and no
        /// matrix.
        /// </summary>
        public struct HKR_ANGLETRANS_INPUT
        {
            public float fInputAngle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ANGLETRANS_OUTPUT
        {
            public float fOutputAngle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Has the same field types in the same order as HKR_BLOBFIND_OUTPUT, so the two marshal to
        /// the same layout. pstBlob is a native address, and nBlobNum elements are read by stepping
        /// it by the element struct's marshaled size.
        /// </summary>
        public struct HKR_BA_BLOBFIND_OUTPUT
        {
            public IntPtr pstBlob;
            public int nBlobNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The values run from 0 to 5. HKR_C2CMEASURE_OUTPUT.nC2CType is a plain int, and because
        /// this enum is int-based a direct cast converts between them. A number outside 0 to 5
        /// still casts without error, so Enum.IsDefined is the way to check.
        /// </summary>
        public enum HKR_BA_C2CMEASURE_TYPES
        {
            /* 圆与圆的测量 */
            HKR_BA_CIRCLE_TO_CIRCLE_ERROR = 0,
            HKR_BA_CIRCLE_TO_CIRCLE_CONTAIN = 1,
            HKR_BA_CIRCLE_TO_CIRCLE_INSCRIBE = 2,
            HKR_BA_CIRCLE_TO_CIRCLE_INTERSECT = 3,
            HKR_BA_CIRCLE_TO_CIRCLE_EXCIRCLE = 4,
            HKR_BA_CIRCLE_TO_CIRCLE_DEVIATION = 5
        };

        public struct HKR_BA_EDGEPOINT_INFO
        {
            public HKR_POINT_F stEdgePoint;
            public int nScore;
            public int nPolarity;
            public int nDist;
            public int nStatus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The families are grouped by hundreds: mono from 1, YUV from 100, RGB from 200 and Bayer
        /// from 300. HKR_IMAGE.nFormat is a uint, so a member is stored there with a (uint) cast,
        /// and a value read back can be checked with Enum.IsDefined.
        /// </summary>
        public enum HKR_BA_IMAGE_FORMAT
        {
            //MONO FAMILY
        	HKR_BA_IMG_MONO_08     = 1,                        // 8-bit grayscale, one channel per pixel
            HKR_BA_IMG_MONO_12     = 2,                        // 12-bit grayscale, two bytes per pixel
            HKR_BA_IMG_MONO_16     = 3,                        // 16-bit grayscale, two bytes per pixel
            //YUV FAMILY
            HKR_BA_IMG_YUV_I420    = 100,                      // Planar YUV 4:2:0 8 bits per channel
            HKR_BA_IMG_YUV_YV12    = 101,                      // Planar YUV 4:2:0 8 bits per channel
            HKR_BA_IMG_YUV_NV12    = 102,                      // Planar YUV 4:2:0 8 bits per channel
            HKR_BA_IMG_YUV_422     = 103,                      // YUV 4:2:2 8 bits per channel
            HKR_BA_IMG_YUV_UYVY    = 104,                      // YUV 4:2:2 8 bits per channel packed
            HKR_BA_IMG_YUV_444     = 105,                      // YUV 4:4:4 8 bits per channel
            //RGB FAMILY
            HKR_BA_IMG_RGB_RGB24_P3 = 200,                      // RGB24 3 channels and 3 plane, per channel 8 bits
            HKR_BA_IMG_RGB_RGB24_C3 = 201,                      // RGB24 3 channels and 1 plane, per channel 8 bits
            HKR_BA_IMG_RGB_RGBA_P4  = 202,                      // RGBA4 4 channels and 4 plane, per channel 8 bits
            HKR_BA_IMG_RGB_RGBA_C4  = 203,                      // RGBA4 4 channels and 1 plane, per channel 8 bits
            HKR_BA_IMG_RGB_RGBD_P4  = 204,                      // RGBD4 4 channels and 4 plane, per channel 8 bits
            HKR_BA_IMG_RGB_RGBD_C4  = 205,                      // RGBD4 4 channels and 1 plane, per channel 8 bits
            //BAYER FAMILY
            HKR_BA_IMG_BAYER_GRBG_10 = 300,                      // 10-bit Bayer pattern
            HKR_BA_IMG_BAYER_RGGB_10 = 301,                      // 10-bit Bayer pattern
            HKR_BA_IMG_BAYER_BGGR_10 = 302,                      // 10-bit Bayer pattern
            HKR_BA_IMG_BAYER_GBRG_10 = 303,                      // 10-bit Bayer pattern
            HKR_BA_IMG_BAYER_GRBG_12 = 304,                      // 12-bit Bayer pattern
            HKR_BA_IMG_BAYER_RGGB_12 = 305,                      // 12-bit Bayer pattern
            HKR_BA_IMG_BAYER_BGGR_12 = 306,                      // 12-bit Bayer pattern
            HKR_BA_IMG_BAYER_GBRG_12 = 307                       // 12-bit Bayer pattern
        };

        /// <summary>
        /// Only two conversion directions are defined, 0 and 1.
        /// </summary>
        public enum HKR_BA_IMG_FMT_CVRT_TYPE
        {
            HKR_BA_IMG_MONO08TORGB24C3 = 0,				/**< 单通道转三通道 */
            HKR_BA_IMG_RGB24C3TOMONO08 = 1,				/**< 三通道转单通道 */
        };

        /// <summary>
        /// Width and height are floats here despite the n prefix, unlike the int fields of
        /// HKR_SIZE_I.
        /// </summary>
        public struct HKR_BA_SIZE_F
        {
            public float nWidth;
            public float nHeight;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Laid out inline, this struct takes 280 bytes: 136 for the embedded HKR_POINT_I, 16 for
        /// the two floats and two ints, and 128 reserved. The 24-slot region arrays therefore add
        /// 6720 bytes to each barcode input and output struct.
        /// </summary>
        public struct HKR_BCRPROC_BARREGION
        {
            public HKR_POINT_I stCenterPt;
            public float fTextureTheta;                      /**< 条码区域的纹理理论角度，用于辅助旋转校正 */
            public float fPhysicsTheta;                      /**< 条码区域的实际物理角度，用于辅助旋转校正 */
            public int nRotateLeftX;                       /**< 向左旋转风格线的被滤除的比例，需要外部指定，与客户配置一致，百分比，0-100 */
            public int nRotateRightX;                      /**< 向右旋转风格线的被滤除的比例，需要外部指定，与客户配置一致，百分比，0-100 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Each record copies its corner points and code text inline. Nothing in it points to
        /// native memory, so it stays valid after the native buffer that held it is gone.
        /// </summary>
        public struct HKR_BCRPROC_BCR_INFO
        {
            public int nID;							/**< ID号码 */
            
            /// <summary>
            /// The array is always 256 bytes long, and bytes past nLen are not part of the code.
            /// Decode with Encoding.UTF8.GetString(info.pchCharacter, 0, info.nLen) rather than
            /// over the whole array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] pchCharacter;				/**< 条码码值，用utf-8编码，目前应该不会溢出，如溢出，加一位截断符，最大256位 */
            public int nLen;							/**< 条码码值长度 */
            public int nBarType;						/**< 条码类型 */
            /// <summary>
            /// Exactly four corner slots, each a full HKR_POINT_I.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public HKR_POINT_I[] stCornerPt;						/**< 条码的四个顶点坐标 */
            public int nAngle;						/**< 角度（0-360） */
            public int nSaveStatus;					/**< 是否存图（ 不存图情况：竖条码…）  0-只显示，不保存图片，  1-可显示，也可保存图片 */
            public int nBarcodeDirection;				/**< 条码方向 2-upside_down(正常条码方向，倒置），3-left，4-right（E面条码方向）,0-normal（正常条码方向） */
            public int nDecType;						/**< 条码解码的方式 0-本地，2-云端 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;						/**< 保留字 */
        };

        /// <summary>
        /// The regions are embedded inline here rather than referenced through a pointer, so all 24
        /// slots are always copied and no slot can be null on the native side. nBarRegionNum is the
        /// only field that says how many are in use.
        /// </summary>
        public struct HKR_BCRPROC_INPUT
        {
            public HKR_IMAGE stImage;							/**< 图像数据 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public HKR_BCRPROC_BARREGION[] stBarRegion;//[24];/**< 需要检测条码的范围指针，若传nullpter，则查找整幅图的码 */
            public int nBarRegionNum;						/**< 条码范围的个数 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];							/**< 保留字 */
        };

        /// <summary>
        /// pstCodeInfo is a native address, and nothing here copies what it points to. The decoded
        /// records are read by stepping the pointer by the element struct's marshaled size up to
        /// nCodeInfoNum, while that native memory is still alive.
        /// </summary>
        public struct HKR_BCRPROC_OUTPUT
        {
            public int nCodeInfoNum;					/**< 输出条码的个数 */
            public IntPtr pstCodeInfo;					/**< 条码能力信息结构数组 */
            public uint nCodeInfoSize;						/**< 条码能力信息个数 */
            public uint nCodeInfoLen;						/**< 输出条码的大小 */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public HKR_BCRPROC_BARREGION[] stBarRegion;//24];			/**< 输出条码的实际查找范围，保证给接口送指针的ROI输入为空，该结构可以用于画码阅读区域 */
            public int nBarRegionNum;					/**< stBarRegion的长度 */

            public int nCodeLocNum;					/**< 当前能力下，找到的条码的数量 */

            public int nSavePicCount;					/**< 存图的数量（存图时用） */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;						/**< 保留字  */
        };

        /// <summary>
        /// Three uint byte counts for the blob, binary and contour buffers, given alongside an
        /// image size.
        /// </summary>
        public struct HKR_BLOBFIND_BUF_SIZE
        {
            public HKR_SIZE_I stImgSize;
            public uint nBinBufSize;
            public uint nBlobBufSize;
            public uint nContourBufSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_BLOBFIND_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stROII;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_BLOBFIND_OUTPUT
        {
            public IntPtr pstBlob;
            public int nBlobNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The prefix matches HKR_BLOBFIND_OUTPUT, but three more native pointers and an embedded
        /// binary image follow. The size and length uint pairs sit after them, so this struct is
        /// not interchangeable with the plain output.
        /// </summary>
        public struct HKR_BLOBFIND_OUTPUT_E
        {
            public IntPtr pstBlob;
            public int nBlobNum;
            public IntPtr pContourBuf;
            public IntPtr pDomainArr;
            /// <summary>
            /// An embedded image whose own stData.pData is a native address, valid only as long as
            /// the memory behind it.
            /// </summary>
            public HKR_IMAGE stBinImg;
            public uint nBlobSize;
            public uint nBlobLen;
            public uint nContourBufSize;
            public uint nContourBufLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_BLOB_PROP
        {
            public HKR_ROI_F stBox;
            public HKR_POINT_F stCentroid;
            public int nArea;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// pDomain and stDomainContour.pstPoint are raw native addresses inside each blob record.
        /// Copying the struct copies the addresses, not the data.
        /// </summary>
        public struct HKR_BLOB_PROPS
        {
            public HKR_ROI_F stBox;
            public HKR_RECT_I stRect;
            public HKR_POINT_F stCentroid;
            public int nArea;
            public int nPerimeter;
            public float fCircularity;
            public float fRectangularity;
            public float fCentraBias;
            public float fShortaxis;
            public float fLongaxis;
            public float fAngle;
            public float fScore;
            public IntPtr pDomain;
            public HKR_CONTOUR_S stDomainContour;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Holds two poses, stBasisInit and stBasisRun, and one box, stBoxInit, together with the
        /// size of the run image. nFixtureMode is a plain int.
        /// </summary>
        public struct HKR_BOXFIX_INPUT
        {
            public HKR_FIDUCIAL_POSE stBasisInit;
            public HKR_FIDUCIAL_POSE stBasisRun;
            public HKR_ROI_F stBoxInit;
            public HKR_SIZE_I stRunImgSize;
            public int nFixtureMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// An output box with an int status, both marshaled inline.
        /// </summary>
        public struct HKR_BOXFIX_OUTPUT
        {
            public HKR_ROI_F stOutBox;
            public int nStatus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_C2CMEASURE_INPUT
        {
            public HKR_CIRCLE_F stCircle1;
            public HKR_CIRCLE_F stCircle2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_C2CMEASURE_OUTPUT
        {
            public HKR_POINT_F stInterPoint1;
            public HKR_POINT_F stInterPoint2;
            public float fAngle;
            public float fDist;
            public int nC2CType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// nBoardType is a plain int. HKR_CALIBBOARD_TYPE below defines the values 1 and 2, which
        /// an int cast stores here.
        /// </summary>
        public struct HKR_CALIBBOARDCALIB_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stROII;
            public HKR_SIZE_I stPatternSize;
            public float fPhysicalSize;
            public int nBoardType;

            public HKR_CBCOORDINATE_INFO stCoordInfo;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The 625-slot corner array alone marshals to 625 × 136 = 85,000 bytes inline. nCornerNum
        /// is the only count field beside it.
        /// </summary>
        public struct HKR_CALIBBOARDCALIB_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            public float fErr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 625)]
            public HKR_POINT_F[] stCorner;//625];
            public int nCornerNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// MIN and MAX share their numbers with the first and last real members, so a range test
        /// MIN &lt;= v &lt;= MAX accepts exactly 1 and 2. Because values repeat, ToString on 1 may
        /// give either name, so compare numbers rather than names.
        /// </summary>
        public enum HKR_CALIBBOARD_TYPE
        {
            HKR_CALIBBOARD_TYPE_MIN = 1, /**< 标定板处理算法，标定板类型，类型最小值 */
            HKR_CALIBBOARD_TYPE_CHECKER = 1, /**< 标定板处理算法，标定板类型，方格 */
            HKR_CALIBBOARD_TYPE_CIRCLE = 2,  /**< 标定板处理算法，标定板类型，斑点 */
            HKR_CALIBBOARD_TYPE_MAX = 2      /**< 标定板处理算法，标定板类型，类型最大值 */
        };

        public struct HKR_CALIPERFIND_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_F stROIF;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// One edge point with a float bias and an int polarity.
        /// </summary>
        public struct HKR_CALIPER_EDGE
        {
            public HKR_POINT_F stEdgePoint;
            public float fBias;
            public int nPolarity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Wraps a single edge with a float score.
        /// </summary>
        public struct HKR_CALIPER_INFO
        {
            public HKR_CALIPER_EDGE stCaliper;
            public float fScore;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Always two inline edges, with a float distance and score for the pair.
        /// </summary>
        public struct HKR_CALIPER_PAIR_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public HKR_CALIPER_EDGE[] stCaliper;//2];
            public float fDist;
            public float fScore;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Defines the values 1 and 2 under the same MIN and MAX alias scheme as the
        /// calibration-board types. HKR_HOMOEST_INPUT.nCameraMode is a plain int.
        /// </summary>
        public enum HKR_CAMERA_MODE
        {
            HKR_CAMERA_MODE_MIN = 1,
            HKR_CAMERA_MODE_STATIC = 1,
            HKR_CAMERA_MODE_MOVE = 2,
            HKR_CAMERA_MODE_MAX = 2
        };

        /// <summary>
        /// An origin point, a float angle and an int mode field.
        /// </summary>
        public struct HKR_CBCOORDINATE_INFO
        {
            public HKR_POINT_F stOriginPt;
            public float fXrotAngle;
            public int nCoordMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The region comes before the image here, the reverse of HKR_BLOBFIND_INPUT. Field order
        /// differs from struct to struct, so each one has to be filled by field name and never
        /// copied byte for byte into another.
        /// </summary>
        public struct HKR_CIRCLEFIND_INPUT
        {
            public HKR_ROI_I stROII;
            public HKR_IMAGE stImage;
            public HKR_POINT_I stCoarseCenter; //! 向量
            public int nInitFlag;          //! 初始化标识
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_CIRCLEFIND_OUTPUT
        {
            public int nFindStatus;
            public HKR_POINT_F stCircleCenter;
            public float fCircleRadius;
            public float fCircleness;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Up to fCircleness the fields match HKR_CIRCLEFIND_OUTPUT in order and type. The pointer
        /// and count are added before the reserved block, so the total sizes differ and the two
        /// cannot stand in for each other.
        /// </summary>
        public struct HKR_CIRCLEFIND_OUTPUT_E
        {
            public int nFindStatus;
            public HKR_POINT_F stCircleCenter;
            public float fCircleRadius;
            public float fCircleness;
            public IntPtr pstPoints;
            public int nPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// pstPointList is a caller-built unmanaged array, for example from Marshal.AllocHGlobal.
        /// Nothing here frees it or keeps it alive, so it must outlive the process call.
        /// </summary>
        public struct HKR_CIRCLEFIT_INPUT
        {
            public IntPtr pstPointList;
            public int nPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// pfFiDist and pchPoint_used are native addresses. Only nUsedNum is a count among these
        /// fields.
        /// </summary>
        public struct HKR_CIRCLEFIT_OUTPUT
        {
            public HKR_CIRCLE_F stFitCircle;
            public float fFitScore;
            public int nFitStatus;
            public IntPtr pfFiDist;
            public IntPtr pchPoint_used;
            public int nUsedNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_CIRCLE_F
        {
            public HKR_POINT_F stCenter;
            public float fRadius;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The same layout as HKR_CIRCLE_F except that the centre uses int coordinates.
        /// </summary>
        public struct HKR_CIRCLE_I
        {
            public HKR_POINT_I stCenter;
            public float fRadius;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_COLOREXTRACT_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stROII;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_COLOREXTRACT_OUTPUT
        {
            public HKR_IMAGE stImgOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_COLORSPACECONVERT_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stROII;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The converted image uses the four-plane HKR_IMAGE_E rather than HKR_IMAGE.
        /// </summary>
        public struct HKR_COLORSPACECONVERT_OUTPUT
        {
            public HKR_IMAGE_E stImgOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// pstPoint points to native memory, and nPointNum, nSize and nLen are plain ints beside
        /// it. Copying the struct copies the address only.
        /// </summary>
        public struct HKR_CONTOUR_S
        {
            public IntPtr pstPoint;
            public int nPointNum;
            public int nSize;
            public int nLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The garbage collector does not track pData. Memory placed there has to be pinned or come
        /// from Marshal.AllocHGlobal, and it has to be freed by whoever allocated it. As in
        /// HKR_SaveConfigData_CSI, a size goes with the buffer and a separate length field
        /// accompanies it.
        /// </summary>
        public struct HKR_DATA
        {
            public IntPtr pData;
            public uint nSize;
            public uint nLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// A native pointer with a uint size and length pair and an int count, the same shape as
        /// HKR_SINGLE_EDGE_OUTPUT.
        /// </summary>
        public struct HKR_EDGE_PAIR_OUTPUT
        {
            public IntPtr pstEdgePair;
            public uint nEdgePairSize;
            public uint nEdgePairLen;
            public int nEdgePairNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ELLIPSEFIND_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_POINT_I stCoarseCenter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ELLIPSEFIND_OUTPUT
        {
            public int nFindStatus;
            public HKR_POINT_F stEllipseCenter;
            public float fMajorAxis;
            public float fMinorAxis;
            public float fTheta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// A point and an angle. HKR_BOXFIX_INPUT embeds two of these.
        /// </summary>
        public struct HKR_FIDUCIAL_POSE
        {
            public HKR_POINT_F stBasisPoint;
            public float fBasisAngle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Up to 16 paired world and image points, with nPointNum beside them. All 16 slots of both
        /// arrays are always marshaled.
        /// </summary>
        public struct HKR_HOMOEST_INPUT
        {
            public int nPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public HKR_POINT_F[] stWorldPoint;//16];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public HKR_POINT_F[] stImagePoint;//16];
            public HKR_POINT_F stOrientPoint;
            public int nCameraMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_HOMOEST_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            public float fErr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_HOMOSCALE_INPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_HOMOSCALE_OUTPUT
        {
            public float fScale;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_HOMOTRANS_INPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fHomoMat;//9];
            public HKR_POINT_F stInputPoint;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_HOMOTRANS_OUTPUT
        {
            public HKR_POINT_F stOutputPoint;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The header is four uints, with nFormat holding a HKR_BA_IMAGE_FORMAT value after a cast.
        /// The pixels live behind stData.pData, so embedding an image in an input struct copies
        /// only the header and the address.
        /// </summary>
        public struct HKR_IMAGE
        {
            public uint nWidth;
            public uint nHeight;
            public uint nFormat;
            public uint nBpp;
            public HKR_DATA stData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Four data slots, one per plane for the four-plane formats in HKR_BA_IMAGE_FORMAT. There
        /// is no nBpp field, unlike HKR_IMAGE.
        /// </summary>
        public struct HKR_IMAGE_E
        {
            public uint nWidth;
            public uint nHeight;
            public uint nFormat;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public HKR_DATA[] stData;//4];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_IMGFORMATCVRT_INPUT
        {
            public HKR_IMAGE stImage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_IMGFORMATCVRT_OUTPUT
        {
            public HKR_IMAGE stImage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The mask is a second full HKR_IMAGE, marshaled even when nUseMask is off.
        /// </summary>
        public struct HKR_INTENSITY_INPUT
        {
            public HKR_ROI_I stROII;
            public HKR_IMAGE stImage;
            public HKR_IMAGE stMask;
            public int nUseMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// A fixed 256-bin histogram (HKR_IMG_HIST_BIN_NUM) after the mean and standard deviation.
        /// </summary>
        public struct HKR_INTENSITY_OUTPUT
        {
            public float fLumMean;
            public float fLumStd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public int[] nLumHist;//256];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_L2CMEASURE_INPUT
        {
            public HKR_LINE_F stLine;
            public HKR_CIRCLE_F stCircle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_L2CMEASURE_OUTPUT
        {
            public HKR_POINT_F stInterPoint1;
            public HKR_POINT_F stInterPoint2;
            public HKR_POINT_F stProjPoint;
            public float fAngle;
            public float fDist;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_L2LMEASURE_INPUT
        {
            public HKR_LINE_F stLine1;
            public HKR_LINE_F stLine2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_L2LMEASURE_OUTPUT
        {
            public HKR_POINT_F stInterPoint;
            public float fAngle;
            public float fDist;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// A 9-float camera matrix and an 8-float coefficient array, both marshaled inline at those
        /// exact lengths.
        /// </summary>
        public struct HKR_LENSDISCORRECT_INPUT
        {
            public HKR_IMAGE stImage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] fCameraMat;//9];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public float[] fDistCoefs;//8];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_LENSDISCORRECT_OUTPUT
        {
            public HKR_IMAGE stImage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_LINEFIND_INPUT
        {
            public HKR_ROI_I stROII;
            public HKR_IMAGE stImage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The segment comes back as two float points with an angle, a straightness value and an
        /// int status.
        /// </summary>
        public struct HKR_LINEFIND_OUTPUT
        {
            public HKR_POINT_F stPointS;
            public HKR_POINT_F stPointE;
            public float fAngle;
            public float fStraightness;
            public int nStatus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Up to nStatus the fields match HKR_LINEFIND_OUTPUT. The point pointer and count follow,
        /// so the sizes differ from the plain output.
        /// </summary>
        public struct HKR_LINEFIND_OUTPUT_E
        {
            public HKR_POINT_F stPointS;
            public HKR_POINT_F stPointE;
            public float fAngle;
            public float fStraightness;
            public int nStatus;
            public IntPtr pstPoints;
            public int nPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_LINEFIT_INPUT
        {
            /// <summary>
            /// The same pointer-plus-count shape as HKR_CIRCLEFIT_INPUT. The point array is built
            /// and freed by the caller.
            /// </summary>
            public IntPtr pstPointList;
            public int nPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_LINE_F
        {
            public HKR_POINT_F stPointStart;
            public HKR_POINT_F stPointEnd;
            public float fAngle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The name uses LINE_FIT, unlike LINEFIT_INPUT. Its pointer fields are native addresses,
        /// as in the circle fit output.
        /// </summary>
        public struct HKR_LINE_FIT_OUTPUT
        {
            public HKR_LINE_F stFitLine;
            public float fFitScore;
            public int nFitStatus;
            public IntPtr pfFitDist;
            public IntPtr pchPointUsed;
            public int nUsedNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_LINE_I
        {
            public HKR_POINT_I stPointStart;
            public HKR_POINT_I stPointEnd;
            public float fAngle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Uses the corner-based, signed HKR_RECT_I rather than the centre-based HKR_ROI_I.
        /// </summary>
        public struct HKR_LUMCHECK_INPUT
        {
            public HKR_RECT_I stROIRect;
            public HKR_IMAGE stImgIn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_LUMCHECK_OUTPUT
        {
            public int nCheckStatus;
            public float fLumMean;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Two input images and a processing rectangle, all inline.
        /// </summary>
        public struct HKR_MATH_INPUT
        {
            public HKR_IMAGE stImgInput1;
            public HKR_IMAGE stImgInput2;
            public HKR_RECT_I stProcRect;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_MATH_OUTPUT
        {
            public HKR_IMAGE stImgOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_MODELCREATE_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_IMAGE stMask;
            public HKR_POINT_F stFixPoint;
            public HKR_ROI_I stROII;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// pModelData with a uint size and length pair, the same pattern as HKR_DATA. The model
        /// bytes stay in native memory until copied out with Marshal.Copy.
        /// </summary>
        public struct HKR_MODELCREATE_OUTPUT
        {
            public IntPtr pModelData;
            public uint nModelSize;
            public uint nModelLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Takes a model as a pointer and a size. The caller owns that memory for the duration of
        /// the call.
        /// </summary>
        public struct HKR_MODELDATA_INPUT
        {
            public IntPtr pModelData;
            public uint nModelSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_MODELDATA_OUTPUT
        {
            public IntPtr pTemplImg;
            public IntPtr pTemplMask;
            public HKR_POINT_F stFixPoint;
            public HKR_SIZE_I stTemplSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_MODELSHOW_INPUT
        {
            public IntPtr pModel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The trailing underscore is part of the name. The 200 inline points take 200 × 144 =
        /// 28,800 bytes.
        /// </summary>
        public struct HKR_MODELSHOW_OUTPUT_
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public HKR_PATMATCH_EDGEPOINT_OUT[] stOutputPoint;//200];
            public int nPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// On a 64-bit process this marshals to 296 bytes: 136 for the size, two 8-byte pointers
        /// and four 4-byte uints, then 128 reserved. The gray and binary buffers themselves stay
        /// behind the two pointers.
        /// </summary>
        public struct HKR_OCR_CHARACTER_DATA
        {
            public HKR_SIZE_I stCharacterSize;
            public IntPtr pCharacterGrayData;
            public uint nCharacterGrayDataSize;
            public uint nCharacterGrayDataLen;
            public IntPtr pCharacterBinaryData;
            public uint nCharacterBinaryDataSize;
            public uint nCharacterBinaryDataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Exactly two label and score slots (HKR_OCR_MAX_PREDICT_NUM). nPredictNum is the count
        /// field beside them.
        /// </summary>
        public struct HKR_OCR_CHARACTER_PREDICT_INFO
        {
            public HKR_ROI_I stCharacterBox;
            public HKR_OCR_CHARACTER_DATA stCharacterData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] nPredictLabel;//2];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] nPredictScore;//2];
            public uint nPredictNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_OCR_CHARACTER_PREDICT_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stTextBox;
            /// <summary>
            /// Elements here are 8-byte ulongs, not uints, so the 32 slots take 256 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ulong[] nCharacterField;//32];
            public uint nCharacterFieldLen;
            /// <summary>
            /// pFontFile is a raw address. The font data it points to must stay allocated while the
            /// call runs.
            /// </summary>
            public IntPtr pFontFile;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_OCR_CHARACTER_PREDICT_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public HKR_OCR_CHARACTER_PREDICT_INFO[] stPredictResult;//32];
            public uint nCharacterNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_OCR_CHARACTER_SEGMENT_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stTextBox;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_OCR_CHARACTER_SEGMENT_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public HKR_ROI_I[] stCharacterBox;//32];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public HKR_OCR_CHARACTER_DATA[] stCharacterData;//32];
            public uint nCharacterNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// With 1000 inline character records of 296 bytes each on 64-bit, plus 8000 bytes of
        /// ulongs, one instance marshals to roughly 304 KB. Each StructureToPtr or PtrToStructure
        /// copies all of it.
        /// </summary>
        public struct HKR_OCR_FONT_TEST_INPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public HKR_OCR_CHARACTER_DATA[] stCharacterData;//1000];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public ulong[] nCharacterField;//1000];
            public uint nCharacterNum;
            public IntPtr pFontFile;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_OCR_FONT_TEST_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public HKR_OCR_CHARACTER_PREDICT_INFO[] stPredictResult;//1000];
            public uint nCharacterNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Like the test input, all 1000 slots of all three arrays are marshaled regardless of
        /// nTrainNum.
        /// </summary>
        public struct HKR_OCR_FONT_TRAIN_INPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public HKR_OCR_CHARACTER_DATA[] stTrainInstance;//1000];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public uint[] nTrainLabel;//1000];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public ulong[] nTrainField;//1000];
            public uint nTrainNum;
            public IntPtr pPreTrainedFont;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Returns a font buffer pointer with a uint size and length. The same pointer type appears
        /// as pFontFile in the predict and test inputs and as pPreTrainedFont in the train input.
        /// </summary>
        public struct HKR_OCR_FONT_TRAIN_OUTPUT
        {
            public IntPtr pFontFile;
            public uint nFileSize;
            public uint nFileLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_OCR_TEXT_DETECT_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stROII;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The output holds one text box only.
        /// </summary>
        public struct HKR_OCR_TEXT_DETECT_OUTPUT
        {
            public HKR_ROI_I stTextBox;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_P2CMEASURE_INPUT
        {
            public HKR_POINT_F stPoint;
            public HKR_CIRCLE_F stCircle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Returns four floats and no points.
        /// </summary>
        public struct HKR_P2CMEASURE_OUTPUT
        {
            public float fAngle;
            public float fDistCenter;
            public float fDistClosest;
            public float fDistFarthest;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_P2LMEASURE_INPUT
        {
            public HKR_POINT_F stPoint;
            public HKR_LINE_F stLine;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The projection point is embedded inline, followed by four floats.
        /// </summary>
        public struct HKR_P2LMEASURE_OUTPUT
        {
            public HKR_POINT_F stProject_point;
            public float fAngle;
            public float fPerpendDist;
            public float fMinDist;
            public float fMaxDist;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_P2PMEASURE_INPUT
        {
            public HKR_POINT_F stPoint1;
            public HKR_POINT_F stPoint2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The distance and angle come before the midpoint, which is the reverse of the order in
        /// the P2L and L2L outputs.
        /// </summary>
        public struct HKR_P2PMEASURE_OUTPUT
        {
            public float fDist;
            public float fAngle;
            public HKR_POINT_F stMidPoint;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Inline this takes 1024 × 144 + 4 + 128 = 147,588 bytes, most of it reserved blocks of
        /// the point records.
        /// </summary>
        public struct HKR_PATMATCH_EDGEPOINTS_OUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public HKR_PATMATCH_EDGEPOINT_OUT[] stPointList;//1024];
            public int nPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Four 4-byte fields plus 128 reserved bytes give 144 bytes per point.
        /// </summary>
        public struct HKR_PATMATCH_EDGEPOINT_OUT
        {
            public float fX;
            public float fY;
            public int nWeightFlag;
            public int nScoreFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The ROI_F box (148 bytes) and the point (136) plus two floats and the reserved block
        /// come to 420 bytes per match.
        /// </summary>
        public struct HKR_PATMATCH_INFO
        {
            public HKR_ROI_F stMatchBox;
            public HKR_POINT_F stMatchPoint;
            public float fMatchScale;
            public float fMatchScore;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_PATMATCH_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stROII;
            public IntPtr pModelData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The 200 inline matches take 200 × 420 = 84,000 bytes.
        /// </summary>
        public struct HKR_PATMATCH_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public HKR_PATMATCH_INFO[] stMatchInfo;//200];
            public int nMatchNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// With 200 inline outlines of 147,588 bytes each beside 200 matches, one instance marshals
        /// to 29,601,732 bytes, about 29.6 MB. Allocating or converting it is costly, so it is best
        /// reused rather than built per call.
        /// </summary>
        public struct HKR_PATMATCH_OUTPUT_E
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public HKR_PATMATCH_INFO[] stMatchInfo;//200];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public HKR_PATMATCH_EDGEPOINTS_OUT[] stOutLine;//200];
            public int nMatchNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Marshals to 136 bytes: two floats plus the 128-byte reserved block. Every struct that
        /// embeds a point grows by that amount.
        /// </summary>
        public struct HKR_POINT_F
        {
            public float fX;
            public float fY;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_POINT_I
        {
            public int nX;
            public int nY;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The only struct here without a reserved block, so it marshals to just 4 bytes.
        /// </summary>
        public struct HKR_POINT_S
        {
            public short sX;
            public short sY;
        };

        /// <summary>
        /// Defines 1 to 5 with MIN and MAX aliasing the ends, the same range-check pattern as
        /// HKR_CALIBBOARD_TYPE.
        /// </summary>
        public enum HKR_POS_FIX_MODE
        {
            HKR_POS_FIX_MODE_MIN = 1,
            HKR_POS_FIX_MODE_NONE = 1,
            HKR_POS_FIX_MODE_HORI = 2,
            HKR_POS_FIX_MODE_VERT = 3,
            HKR_POS_FIX_MODE_HV = 4,
            HKR_POS_FIX_MODE_HVA = 5,
            HKR_POS_FIX_MODE_MAX = 5
        };

        /// <summary>
        /// A generic image-and-region input with an image-only output.
        /// </summary>
        public struct HKR_PRC_INPUT
        {
            public HKR_IMAGE stImage;
            public HKR_ROI_I stROII;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_PRC_OUTPUT
        {
            public HKR_IMAGE stImgOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Corner-based with signed ints, so negative offsets can be stored here but not in
        /// HKR_ROI_I.
        /// </summary>
        public struct HKR_RECT_I
        {
            public int nX;
            public int nY;
            public int nWidth;
            public int nHeight;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_ROI_F
        {
            public float fCenterX;
            public float fCenterY;
            public float fWidth;
            public float fHeight;
            public float fAngle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The centre and size are uint. A negative int cast with unchecked wraps, so -1 becomes
        /// 4294967295 rather than failing.
        /// </summary>
        public struct HKR_ROI_I
        {
            public uint nCenterX;
            public uint nCenterY;
            public uint nWidth;
            public uint nHeight;
            public float fAngle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_SHARPNESS_INPUT
        {
            public HKR_IMAGE stImgInput;
            public HKR_RECT_I stRoiRect;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_SHARPNESS_OUTPUT
        {
            public int nSharpness;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The same pointer, size, length and count shape as HKR_EDGE_PAIR_OUTPUT.
        /// </summary>
        public struct HKR_SINGLE_EDGE_OUTPUT
        {
            public IntPtr pstEdge;
            public uint nEdgeSize;
            public uint nEdgeLen;
            public int nEdgeNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_SIZE_I
        {
            public int nWidth;
            public int nHeight;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// A fixed 256-bin histogram comes back, like HKR_INTENSITY_OUTPUT.
        /// </summary>
        public struct HKR_STATISTICS_INPUT
        {
            public HKR_IMAGE stImgInput;
            public HKR_RECT_I stProcRect;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_STATISTICS_OUTPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public int[] nImgHist;//256];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The codes are grouped by hundreds: 101–111, 201–206, 301–309, 401–407, 501–509, 601–605,
        /// 701–708, and 901 alone. The create wrapper takes a uint, so a member goes in with a
        /// (uint) cast.
        /// </summary>
        public enum HKR_SUBTYPES
        {
            HKR_HomoEstCalib = 101,
            HKR_HomoTransCalib = 102,
            HKR_AngleTransCalib = 103,
            HKR_HomoScaleCalib = 104,
            HKR_AlignInitCalib = 105,
            HKR_AlignOptiCalib = 106,
            HKR_AlignCalcTransCalib = 107,
            HKR_AlignTarCalib = 108,
            HKR_AlignScaleMatCalib = 109,
            HKR_CalibBoardCalib = 110,
            HKR_BoxFixAlign = 111,
            HKR_CircleFind = 201,
            HKR_LineFind = 202,
            HKR_BlobFind = 203,
            HKR_CaliperFind = 204,
            HKR_CaliperEdgePairFind = 205,
            HKR_EllipseFind = 206,
            HKR_P2PMeasure = 301,
            HKR_P2LMeasure = 302,
            HKR_P2CMeasure = 303,
            HKR_L2LMeasure = 304,
            HKR_L2CMeasure = 305,
            HKR_C2CMeasure = 306,
            HKR_IntensityMeasure = 307,
            HKR_CircleFit = 308,
            HKR_LineFit = 309,
            HKR_GrayModelCreate = 401,
            HKR_GrayMatch = 402,
            HKR_GrayModelData = 403,
            HKR_FeatureModelCreate = 404,
            HKR_FeatureMatch = 405,
            HKR_FeatureModelData = 406,
            HKR_FeatureModelOutline = 407,
            HKR_PreproEnhance = 501,
            HKR_PreproFilter = 502,
            HKR_PreproTrans = 503,
            HKR_PreproBinary = 504,
            HKR_PreproGrayMorp = 505,
            HKR_PreproBinaryMorp = 506,
            HKR_PreproMath = 507,
            HKR_PreproStatistics = 508,
            HKR_PreproSharpness = 509,
            HKR_ColorSpaceConvert = 601,
            HKR_ColorExtract = 602,
            HKR_ColorMeasure = 603,
            HKR_ColorModelCreate = 604,
            HKR_ColorSegment = 605,
            HKR_BCRProc = 701,
            HKR_TDCRProc = 702,
            HKR_OCRTextDetect = 703,
            HKR_OCRCharacterSegment = 704,
            HKR_OCRCharacterPredict = 705,
            HKR_OCRFontTrain = 706,
            /**< 运单定位算法 */
            HKR_WayBill = 707,
            HKR_WeightProcess = 708,
            HKR_ImageFormatConvert = 901,
        };

        /// <summary>
        /// The text sits in a fixed 256-byte array with nStrLen beside it. Decode only the first
        /// nStrLen bytes.
        /// </summary>
        public struct HKR_TDCRPROC_CODE_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public HKR_POINT_I[] stCodePos;//4];
            public float fAngle;
            public HKR_POINT_I stCenter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] chCodeStr;//256];
            public int nStrLen;
            public int nStatus;
            public int nEstVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_TDCRPROC_INPUT
        {
            public HKR_IMAGE stImage;
            public int nROIEnable;
            public HKR_ROI_I stROII;
            /// <summary>
            /// The reserved block here has 100 words (400 bytes), not the usual 32, so its array
            /// must be allocated with length 100.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public uint[] nReserved;//100];
        };

        /// <summary>
        /// pstCodeInfo is a native address with an int count and a uint size and length pair, the
        /// same shape as HKR_BCRPROC_OUTPUT's first fields.
        /// </summary>
        public struct HKR_TDCRPROC_OUTPUT
        {
            public int nCodeInfoNum;
            public IntPtr pstCodeInfo;
            public uint nCodeInfoSize;
            public uint nCodeInfoLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_WAYBILL_EXTRACT_INPUT
        {
            public HKR_IMAGE stImage;
            /// <summary>
            /// Exactly four corner slots, followed by a single angle.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public HKR_POINT_I[] stCornerPt;//4]; 
            public float fTheta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_WAYBILL_EXTRACT_OUTPUT
        {
            public HKR_IMAGE stWaybillImg;
            public HKR_ROI_I stWaybillBox;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// Only the reserved block, so an instance is 128 bytes. The array still has to be
        /// allocated with 32 elements before marshaling.
        /// </summary>
        public struct HKR_WEIGHT_PROCESS_INPUT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        public struct HKR_WEIGHT_PROCESS_OUTPUT
        {
            public float fCurWeight;
            public float fCurStableWeight;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] nReserved;//32];
        };

        /// <summary>
        /// The library is located by name at the first call, not at class load. A missing file
        /// raises DllNotFoundException and an absent export raises EntryPointNotFoundException at
        /// the call site.
        /// </summary>
        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_CreateHandle(ref nint handle, uint nType);

        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_DestroyHandle(nint handle);

        /// <summary>
        /// Sizes the instance for the largest image it will get, and passes the stored handle.
        /// </summary>
        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_Init(nint handle, uint nMaxImageWidth, uint nMaxImageHeight);

        /// <summary>
        /// pInput and pOutput are raw unmanaged addresses with no type information. The caller
        /// allocates both with Marshal.SizeOf of the matching structs, writes the input with
        /// StructureToPtr, and reads the output back with PtrToStructure after the call. Errors
        /// such as HKR_E_ALGORITHM_PRC_SIZE and HKR_E_ALGORITHM_PRC_TYPE are defined for size and
        /// type problems with the input.
        /// </summary>
        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_Process(nint handle, nint pInput, nint pOutput);

        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern string HKR_GetAlgorithmVersion(nint handle);

        /// <summary>
        /// Binds the same export a second time, via EntryPoint, with a raw pointer return, so the
        /// wrapper can convert the text itself.
        /// </summary>
        [DllImport("HKR_BaseAlgorithm.dll", EntryPoint = "HKR_GetAlgorithmVersion")]
        private static extern nint HKR_GetAlgorithmVersionPtr(nint handle);

        /// <summary>
        /// LPStr sends the name as a null-terminated ANSI string copied for the call. The result
        /// comes back through the ref int.
        /// </summary>
        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_GetValue(nint handle, [In][MarshalAs(UnmanagedType.LPStr)] string strName, ref int pnValue);

        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_SetValue(nint handle, [In][MarshalAs(UnmanagedType.LPStr)] string strName, int nValue);
        /// <summary>
        /// The caller supplies a buffer and its capacity, and the native side writes the used
        /// length back through the ref. Check the status before trusting that length.
        /// HKR_E_BUFFEROVER is defined for a buffer that is too small.
        /// </summary>
        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_SaveConfigData(nint handle, nint ppConfigData, uint pnConfigDataSize, ref uint pnConfigDataLen);
        /// <summary>
        /// Takes bytes previously produced by the save call, with their length, from caller-owned
        /// memory.
        /// </summary>
        [DllImport("HKR_BaseAlgorithm.dll")]
        private static extern int HKR_LoadConfigData(nint handle, nint ppConfigData, uint nConfigDataLen);

        /// <summary>
        /// 初始化
        /// </summary>
        public CBaseAlgorithm()
        {
            // IntPtr and nint are the same type, so this zero is what every call passes until a
            // create succeeds.
            handle = new IntPtr(0);
        }
        /// <summary>
        /// 析构
        /// </summary>
        ~CBaseAlgorithm()
        {
        }

        /// <summary>
        /// 创建算法实例
        /// </summary>
        /// <param name="nType"></param>
        /// <returns></returns>
        public int HKR_CreateHandle_CSI(uint nType)
        {
            // The native side writes the new handle into the field through the ref. Calling this
            // again overwrites the field without destroying the earlier handle.
            return HKR_CreateHandle(ref handle, nType);
        }

        /// <summary>
        /// 释放算法实例
        /// </summary>
        public int HKR_DestroyHandle_CSI()
        {
            // The field keeps its value after this call, so any later call on the same instance
            // still passes the released handle until a new create overwrites it.
            return HKR_DestroyHandle(handle);
        }

        /// <summary>
        /// 算法实例初始化
        /// </summary>
        public int HKR_Init_CSI(uint nMaxImageWidth, uint nMaxImageHeight)
        {
            // Forwards the dimensions unchanged, and no check here enforces an order against
            // create.
            return HKR_Init(handle, nMaxImageWidth, nMaxImageHeight);
        }

        /// <summary>
        /// 执行算法
        /// </summary>
        /// <returns></returns>
        public int HKR_Process_CSI(nint pInput, nint pOutput)
        {
            // Forwards the two pointers as given. Both buffers belong to the caller and must stay
            // allocated until this returns.
            return HKR_Process(handle, pInput, pOutput);
        }

        /// <summary>
        /// 获取算法版本
        /// </summary>
        /// <returns></returns>
        public string HKR_GetAlgorithmVersion_CSI()
        {
            // PtrToStringAnsi copies the native text into a managed string and returns null for a
            // zero pointer. The native memory is not freed here.
            return Marshal.PtrToStringAnsi(HKR_GetAlgorithmVersionPtr(handle));
        }

        /// <summary>
        /// 获取整数能力
        /// </summary>
        /// <returns></returns>
        public int HKR_GetValue_CSI(string strName,ref int pnValue)
        {
            // The value arrives only through the ref parameter. Read it only when the returned
            // status is HKR_OK.
            return HKR_GetValue(handle, strName, ref pnValue);
        }

        /// <summary>
        /// 设置整数能力
        /// </summary>
        /// <returns></returns>
        public int HKR_SetValue_CSI(string strName, int nValue)
        {
            // Passes the name as ANSI text and the value as a 32-bit int, forwarding the native
            // status.
            return HKR_SetValue(handle, strName, nValue);
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <returns></returns>
        public int HKR_SaveConfigData_CSI(nint pConfigData, uint pnConfigDataSize, ref uint pnConfigDataLen)
        {
            // The buffer and capacity come from the caller. On return pnConfigDataLen holds the
            // native-reported length.
            return HKR_SaveConfigData(handle, pConfigData, pnConfigDataSize, ref pnConfigDataLen);
        }

        /// <summary>
        /// 加载配置信息
        /// </summary>
        /// <returns></returns>
        public int HKR_LoadConfigData_CSI(nint pConfigData, uint nConfigDataLen)
        {
            // Passes the caller's buffer and length straight through. That memory is read during
            // the call only, as far as this wrapper shows.
            return HKR_LoadConfigData(handle, pConfigData, nConfigDataLen);
        }

        /// <summary>
        /// Rebuilds a struct of the given type from the leading bytes of a managed array by way of
        /// a temporary unmanaged copy. The result is boxed, so callers cast it back, for example
        /// (HKR_POINT_F)ByteToStruct(bytes, typeof(HKR_POINT_F)).
        /// </summary>
        public static object ByteToStruct(byte[] bytes, Type type)
        {
            // The marshaled size, not the managed size, decides how many bytes are needed. For
            // HKR_POINT_F that is 136.
            int size = Marshal.SizeOf(type);
            // A short array gives null rather than an exception. With HKR_POINT_F, 100 bytes
            // return null, while 200 bytes copy the first 136 and ignore the rest.
            if (size > bytes.Length)
            {
                return null;
            }
            // A temporary native block of exactly the marshaled size, because PtrToStructure reads
            // from unmanaged memory, not from a managed array.
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            // Copies only size bytes from offset 0, so trailing bytes never reach the struct.
            Marshal.Copy(bytes, 0, structPtr, size);
            // Fresh managed arrays are created for every ByValArray field. IntPtr fields receive
            // whatever address bytes were in the buffer and point at nothing valid unless that
            // memory still exists.
            object obj = Marshal.PtrToStructure(structPtr, type);
            // Freeing is safe here because PtrToStructure has already copied everything into the
            // managed object.
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
    }
}

using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Word
{

    #region Enumeration
    /// <summary>枚举类型：文本从右到左的缩进方式。</summary>
    public enum WdRulerStyle
    {
        /// <summary>表格中的文本从右侧缩进。</summary>
        wdAdjustProportional,
        /// <summary>表格中的文本在所指定单元格宽度的中间缩进。</summary>
        wdAdjustSameWidth,
        /// <summary>表格中的文本在保持其指定的表格宽度的情况下缩进。</summary>
        wdAdjustFirstColumn
    }

    /// <summary>枚举类型：边框类型。</summary>
    public enum WdLineStyle
    {
        /// <summary>无边框。</summary>
        wdLineStyleNone,
        /// <summary>单个细网格。</summary>
        wdLineStyleSingle,
        /// <summary>两个细网格。</summary>
        wdLineStyleDouble,
        /// <summary>最粗的网格。</summary>
        wdLineStyleThickThinMedGap
    }

    /// <summary>枚举类型：首选的文本的垂直对齐方式</summary>
    public enum WdCellVerticalAlignment
    {
        /// <summary>表格中的垂直对齐方式为顶端对齐。</summary>
        wdCellAlignVerticalTop,
        /// <summary>表格中的垂直对齐方式为中部对齐。</summary>
        wdCellAlignVerticalCenter,
        /// <summary>表格中的垂直对齐方式为低端对齐。</summary>
        wdCellAlignVerticalBottom
    }
    #endregion

    #region Acronym definition
    /// <summary>提供Borders集合的编辑控制。</summary>
    /// <pdk>Borders</pdk>
    [ComImport]
    [Guid("0002093C-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    public interface Borders : IEnumerable
    {
        /// <summary>获取或设置首选的内网格边框的样式。</summary>
        [DispId(6)]
        WdLineStyle InsideLineStyle { get; set; }
        /// <summary>获取或设置首选的外网格边框的样式。</summary>
        [DispId(7)]
        WdLineStyle OutsideLineStyle { get; set; }
    }

    /// <summary>提供Cell对象的编辑控制。</summary>
    /// <pdk>Cell</pdk>
    [ComImport]
    [DefaultMember("Range")]
    [Guid("0002094E-0000-0000-C000-000000000046")]
    public interface Cell
    {
        /// <summary>获取表格单元格的Range对象。</summary>
        [DispId(0)]
        Range Range { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>选择指定的对象。</summary>
        [DispId(65535)]
        void Select();
        /// <summary>将单元格与邻近的单元格合并。</summary>
        /// <param name="MergeTo">合并为的先前的邻近单元格。</param>
        [DispId(204)]
        void Merge([In] [MarshalAs(UnmanagedType.Interface)] Cell MergeTo);
        /// <summary>合并多个连续的单元格并将其拆分为一个由指定的行数和列数构成的等价格式的表格。</summary>
        /// <param name="NumRows">第一项任务是欲使用的表格中的行数。</param>
        /// <param name="NumColumns">第二项任务是欲使用的表格中的列数。</param>
        [DispId(205)]
        void Split([In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object NumRows, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object NumColumns);
    }

    /// <summary>提供Cells集合的编辑控制。</summary>
    /// <pdk>Cells</pdk>
    [ComImport]
    [Guid("0002094A-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    public interface Cells : IEnumerable
    {
        /// <summary>获取或设置首选的文本垂直对齐方式。</summary>
        [DispId(1104)]
        WdCellVerticalAlignment VerticalAlignment { get; set; }
        /// <summary>将在集合中的Cell对象合并为一个单元格。</summary>
        [DispId(204)]
        void Merge();
    }

    /// <summary>提供Column对象的编辑控制。</summary>
    /// <pdk>Column</pdk>
    [ComImport]
    [Guid("0002094F-0000-0000-C000-000000000046")]
    public interface Column
    {
        /// <summary>获取或者设置首选的列的宽度。</summary>
        [DispId(3)]
        float Width { get; set; }
    }

    /// <summary>提供Columns集合的编辑控制。</summary>
    /// <pdk>Columns</pdk>
    [ComImport]
    [Guid("0002094B-0000-0000-C000-000000000046")]
    public interface Columns : IEnumerable
    {
        /// <summary>返回集合应用程序中指定的对象。</summary>
        /// <param name="Index">集合中的索引值。</param>
        [DispId(0)]
        Column this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>设置该Columns对象所属集合的首先Column对象的首选列宽度和文本向Column对象右侧进的格式。</summary>
        /// <param name="ColumnWidth">首先Column对象的首选列宽度值，单位是磅。</param>
        /// <param name="RulerStyle">枚举类型数组（‘WdRulerStyle’成员之一），控制表格右边进文本的方式。</param>
        [DispId(201)]
        void SetWidth([In] float ColumnWidth, [In] WdRulerStyle RulerStyle);
    }
    #endregion

}

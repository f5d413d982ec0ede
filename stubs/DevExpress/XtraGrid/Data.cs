// Stand-in for DevExpress.Data (summary, sort and selection types, filter criteria), written from this code's calls.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryMode { AllRows, Selection, Mixed }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class CustomSummaryEventArgs : EventArgs
    {
        public object Item { get; set; }
        public object FieldValue { get; set; }
        public object TotalValue { get; set; }
        public int RowHandle { get; set; }
        public bool TotalValueReady { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
    }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }
}

namespace DevExpress.Data.Summary
{
}

namespace DevExpress.Data.Helpers
{
}

namespace DevExpress.Data.Filtering
{
    public enum FunctionOperatorType { None, Custom, IsNullOrEmpty, Contains, StartsWith, EndsWith, Trim, Len, Substring, Upper, Lower, Concat, IsNull, Iif }
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }

    /// <summary>A filter expression kept as its text (the grid applies it as a DataView row filter).</summary>
    public class CriteriaOperator
    {
        protected CriteriaOperator() { }
        private CriteriaOperator(string text) { Text = text; }
        public string Text { get; protected set; }
        public static CriteriaOperator Parse(string criteria, params object[] parameters) { return string.IsNullOrEmpty(criteria) ? null : new CriteriaOperator(criteria); }
        public static string ToString(CriteriaOperator op) { return op?.Text ?? ""; }
        public override string ToString() { return Text ?? ""; }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string name) { PropertyName = name; Text = "[" + name + "]"; }
        public string PropertyName { get; }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) { Value = value; Text = value is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture); }
        public object Value { get; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string property, object value) : this(new OperandProperty(property), new OperandValue(value), BinaryOperatorType.Equal) { }
        public BinaryOperator(string property, object value, BinaryOperatorType type) : this(new OperandProperty(property), new OperandValue(value), type) { }
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type)
        {
            string op = type == BinaryOperatorType.Equal ? "=" : type == BinaryOperatorType.NotEqual ? "<>" : type == BinaryOperatorType.Greater ? ">" : type == BinaryOperatorType.Less ? "<" :
                type == BinaryOperatorType.LessOrEqual ? "<=" : type == BinaryOperatorType.GreaterOrEqual ? ">=" : "LIKE";
            Text = left + " " + op + " " + right;
        }
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
        {
            string a = operands.Length > 0 ? operands[0].ToString() : "";
            string b = operands.Length > 1 ? operands[1].ToString() : "''";
            switch (type)
            {
                case FunctionOperatorType.Contains: Text = a + " LIKE '%" + b.Trim('\'') + "%'"; break;
                case FunctionOperatorType.StartsWith: Text = a + " LIKE '" + b.Trim('\'') + "%'"; break;
                case FunctionOperatorType.EndsWith: Text = a + " LIKE '%" + b.Trim('\'') + "'"; break;
                case FunctionOperatorType.IsNullOrEmpty: Text = "(" + a + " IS NULL OR " + a + " = '')"; break;
                default: Text = a; break;
            }
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            var parts = new System.Collections.Generic.List<string>();
            foreach (var o in operands) if (o != null) parts.Add("(" + o + ")");
            Text = string.Join(type == GroupOperatorType.And ? " AND " : " OR ", parts);
        }
    }

    public enum GroupOperatorType { And, Or }
}

// Stand-in for DotNet.Model.UserDefined.FilterParam / Operator, written from this code's calls: one condition
// (column, operator, value) for a search.
namespace DotNet.Model.UserDefined
{
    public enum Operator
    {
        Equal,
        NotEqual,
        Like,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual
    }

    public class FilterParam
    {
        public FilterParam(string field, Operator op, object value)
        {
            this.Field = field;
            this.Operator = op;
            this.Value = value;
        }

        public string Field { get; set; }
        public Operator Operator { get; set; }
        public object Value { get; set; }

        /// <summary>The SQL operator.</summary>
        public string SqlOperator
        {
            get
            {
                switch (Operator)
                {
                    case Operator.NotEqual: return "<>";
                    case Operator.Like: return "LIKE";
                    case Operator.Greater: return ">";
                    case Operator.GreaterOrEqual: return ">=";
                    case Operator.Less: return "<";
                    case Operator.LessOrEqual: return "<=";
                    default: return "=";
                }
            }
        }
    }
}

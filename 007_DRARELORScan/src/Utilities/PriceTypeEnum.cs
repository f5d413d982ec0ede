/*
 * Emulates a Java-style enum: twelve fixed instances, each carrying a price type code, a case
 * type, a carry step and an ordinal, with lookups by code and by name. getEnumByPriceType maps a
 * formula's PRICETYPE text to an instance, falling back to CARRY_UNKNOW, and
 * QuotePriceUtil.mathPrice acts on that instance's CaseType. The instances are shared statics, so
 * their public setters change the value every caller sees.
 */
using System;
using System.Collections.Generic;


namespace DRARELOR.Scan.Utilities
{
    public sealed class PriceTypeEnum
    {
        

        /// <summary>
        /// Arguments are name, inner tag, price type, case type and carry step; CARRY_1001 and
        /// CARRY_1002 have case types 1001 and 1002, the 1003 to 1017 group shares case type 1, and
        /// CARRY_UNKNOW has 11, which mathPrice rejects.
        /// </summary>
        public static readonly PriceTypeEnum CARRY_1001 = new PriceTypeEnum("CARRY_1001", InnerEnum.CARRY_1001, 1001, 1001, "1");
        public static readonly PriceTypeEnum CARRY_1002 = new PriceTypeEnum("CARRY_1002", InnerEnum.CARRY_1002, 1002, 1002, "1");
        public static readonly PriceTypeEnum CARRY_1003 = new PriceTypeEnum("CARRY_1003", InnerEnum.CARRY_1003, 1003, 1, "1");
        public static readonly PriceTypeEnum CARRY_1004 = new PriceTypeEnum("CARRY_1004", InnerEnum.CARRY_1004, 1004, 1, "0.5");
        public static readonly PriceTypeEnum CARRY_1005 = new PriceTypeEnum("CARRY_1005", InnerEnum.CARRY_1005, 1005, 1, "0.1");
        public static readonly PriceTypeEnum CARRY_1006 = new PriceTypeEnum("CARRY_1006", InnerEnum.CARRY_1006, 1006, 1, "0.25");
        public static readonly PriceTypeEnum CARRY_1007 = new PriceTypeEnum("CARRY_1007", InnerEnum.CARRY_1007, 1007, 1, "0.01");
        public static readonly PriceTypeEnum CARRY_1008 = new PriceTypeEnum("CARRY_1008", InnerEnum.CARRY_1008, 1008, 1, "0.2");
        public static readonly PriceTypeEnum CARRY_1010 = new PriceTypeEnum("CARRY_1010", InnerEnum.CARRY_1010, 1010, 1, "1.5");
        public static readonly PriceTypeEnum CARRY_1015 = new PriceTypeEnum("CARRY_1015", InnerEnum.CARRY_1015, 1015, 1, "2.5");
        public static readonly PriceTypeEnum CARRY_1017 = new PriceTypeEnum("CARRY_1017", InnerEnum.CARRY_1017, 1017, 1, "2");
        /// <summary>
        /// Price type -1 means the text "-1" also resolves to this instance.
        /// </summary>
        public static readonly PriceTypeEnum CARRY_UNKNOW = new PriceTypeEnum("CARRY_UNKNOW", InnerEnum.CARRY_UNKNOW, -1, 11, "0");
        /// <summary>
        /// Filled in the static constructor, which runs after all field initializers, so the list
        /// and every instance already exist when the adds run.
        /// </summary>
        private static readonly System.Collections.Generic.IList<PriceTypeEnum> valueList = new System.Collections.Generic.List<PriceTypeEnum>();

        static PriceTypeEnum()
        {

            // Added in declaration order, so values() and both lookups scan in this order and each
            // ordinal equals the list position.
            valueList.Add(CARRY_1001);
            valueList.Add(CARRY_1002);
            valueList.Add(CARRY_1003);
            valueList.Add(CARRY_1004);
            valueList.Add(CARRY_1005);
            valueList.Add(CARRY_1006);
            valueList.Add(CARRY_1007);
            valueList.Add(CARRY_1008);
            valueList.Add(CARRY_1010);
            valueList.Add(CARRY_1015);
            valueList.Add(CARRY_1017);
            valueList.Add(CARRY_UNKNOW);
        }

        /// <summary>
        /// Gives each instance a constant tag that can be used in a switch statement.
        /// </summary>
        public enum InnerEnum
        {
            CARRY_1001,
            CARRY_1002,
            CARRY_1003,
            CARRY_1004,
            CARRY_1005,
            CARRY_1006,
            CARRY_1007,
            CARRY_1008,
            CARRY_1010,
            CARRY_1015,
            CARRY_1017,
            CARRY_UNKNOW
        }
   



        public readonly InnerEnum innerEnumValue;
        private readonly string nameValue;
        private readonly int ordinalValue;
        /// <summary>
        /// Static initializers run in textual order, so the instances above have already taken
        /// ordinals 0 to 11 before this initializer resets the counter to 0.
        /// </summary>
        private static int nextOrdinal = 0;


        /// <summary>
        /// 四舍五入
        /// </summary>
        private int? priceType;



        /// <summary>
        /// 上入下舍
        /// </summary> 
        private int? caseType;

        /// <summary>
        /// 进位几位
        /// </summary>
        private decimal carriesNumber;



        PriceTypeEnum(string name, InnerEnum innerEnum, int? priceType, int? caseType, decimal carriesNumber)
        { 

            this.priceType = priceType;
            this.caseType = caseType;

            this.carriesNumber = carriesNumber;

            nameValue = name;
            ordinalValue = nextOrdinal++;
            innerEnumValue = innerEnum;
        }

        /// <summary>
        /// Every declared instance uses this overload, since each passes its carry step as text.
        /// </summary>
        PriceTypeEnum(string name, InnerEnum innerEnum, int? priceType, int? caseType, string carriesNumber)
        { 

            this.priceType = priceType;
            this.caseType = caseType;
            // Parses with the invariant culture, so text such as "0.5" reads the same under
            // any culture.
            this.carriesNumber = Convert.ToDecimal(carriesNumber, System.Globalization.CultureInfo.InvariantCulture);

            nameValue = name;
            ordinalValue = nextOrdinal++;
            innerEnumValue = innerEnum;
        }


        /// <summary>
        /// 四舍五入
        /// </summary>
        public int? PriceType
        {
            get
            {
                return priceType;
            }
            set
            {
                priceType = value;
            }
        }

        /// <summary>
        /// 进位几位
        /// </summary>
        public decimal CarriesNumber
        {
            get
            {
                return carriesNumber;
            }
            set
            {
                carriesNumber = value;
            }
        }

        /// <summary>
        /// 上入下舍
        /// </summary>
        public int? CaseType
        {
            get
            {
                return caseType;
            }
            set
            {
                caseType = value;
            }
        }
        public static PriceTypeEnum getEnumByPriceType(string priceType)
        {
            foreach (PriceTypeEnum quoteStatus in PriceTypeEnum.values())
            {
                // The text is parsed as a decimal and truncated, so "1004" and "1004.7" both
                // select CARRY_1004; null parses to 0, and non-numeric text throws
                // FormatException.
                if (quoteStatus.PriceType.Equals((int)Convert.ToDecimal(priceType)))
                {
                    return quoteStatus;
                } 
            }
            // Reached when no price type matches, e.g. "999".
            return PriceTypeEnum.CARRY_UNKNOW;
        }


        public static System.Collections.Generic.IList<PriceTypeEnum> values()
        {
            // Returns the shared list itself, so a change made through it affects all later
            // lookups.
            return valueList;
        }

        public int ordinal()
        {
            return ordinalValue;
        }

        public override string ToString()
        {
            return nameValue;
        }

        public static PriceTypeEnum valueOf(string name)
        {
            foreach (PriceTypeEnum enumInstance in PriceTypeEnum.valueList)
            {
                // Case-sensitive match on the declared name, e.g. "CARRY_1004"; any other text
                // throws an ArgumentException carrying the name.
                if (enumInstance.nameValue == name)
                {
                    return enumInstance;
                }


            }
            throw new System.ArgumentException(name);
        }
    }
}

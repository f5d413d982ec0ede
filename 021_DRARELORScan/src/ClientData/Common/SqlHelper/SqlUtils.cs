/*
 * Helpers for building ADO.NET commands: PrepareCommand opens a closed connection and creates a
 * command with the given SQL and parameters. The PrepareParameter overloads fill in a parameter's
 * value and DbType, taking the type from ResolveType when none is given. ResolveType looks the CLR
 * type up in a fixed table that the static constructor builds once. String extension methods strip
 * characters or words from SQL text, identifiers and values, and wrap identifiers in square
 * brackets or values in single quotes with the inner delimiter doubled.
 */
using NewLife.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace DRARELOR.Scan.ClientData.Common.SqlHelper
{
    public static class SqlUtils
    {
        /// <summary>
        /// Maps CLR types to DbType values; it is only read after the static constructor fills it,
        /// and ResolveType is its sole reader.
        /// </summary>
        private static readonly Hashtable Typemap;

        static SqlUtils()
        {
            #region Initialize Typemap

            Typemap = new Hashtable(17, 1.0f)
            {
                [typeof(string)] = DbType.String,
                [typeof(int)] = DbType.Int32,
                [typeof(bool)] = DbType.Boolean,
                [typeof(DateTime)] = DbType.DateTime,
                [typeof(double)] = DbType.Double,
                [typeof(long)] = DbType.Int64,
                [typeof(short)] = DbType.Int16,
                [typeof(byte)] = DbType.Byte,
                [typeof(char)] = DbType.StringFixedLength,
                [typeof(decimal)] = DbType.Decimal,
                [typeof(float)] = DbType.Single,
                [typeof(uint)] = DbType.UInt32,
                [typeof(ulong)] = DbType.UInt64,
                [typeof(ushort)] = DbType.UInt16,
                [typeof(sbyte)] = DbType.SByte,
                [typeof(Guid)] = DbType.Guid,
                [typeof(Byte[])] = DbType.Binary,
                [typeof(TimeSpan)] = DbType.Time,
                [typeof(DateTimeOffset)] = DbType.DateTimeOffset
            };

            #endregion Initialize Typemap
        }

        public static IDbCommand PrepareCommand(IDbConnection conn, string sql, IEnumerable<DbParameter> cmdParms)
        {
            IDbCommand cmd = null;
            // Only the Closed state triggers Open, so a connection in any other state is passed
            // through unchanged.
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // The caller owns the returned command and the open connection; nothing here disposes
            // or closes either.
            cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (cmdParms != null)
            {
                // Parameters are added in enumeration order, which matters for providers that bind
                // positionally.
                foreach (DbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
            return cmd;
        }
        public static void PrepareParameter(DbParameter parameter, object value, DbType? dataType)
        {
            if (!dataType.HasValue)
            {
                PrepareParameter(parameter, value);
                return;
            }
            // An explicit type is kept even when the value is null, so a typed NULL is sent.
            parameter.DbType = dataType.Value;
            if (value == null || value == DBNull.Value)
            {
                parameter.Value = DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        public static void PrepareParameter(DbParameter parameter, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                // With no value to inspect, ResolveType(null) yields DbType.Object.
                PrepareParameterType(parameter, type: null);
                parameter.Value = DBNull.Value;
                return;
            }
            var valueType = value.GetType();
            PrepareParameterType(parameter, valueType);
            parameter.Value = value;
        }
        public static void PrepareParameterType(DbParameter parameter, Type type)
        {
            parameter.DbType = ResolveType(type);
        }
        public static DbType ResolveType(Type type)
        {
            if (type != null)
            {
                var resolveType = type;
                // Unwraps a generic value type to its first type argument, e.g. int? is
                // Nullable<int>, resolves to int and gives DbType.Int32.
                if (resolveType.IsGenericType && resolveType.IsValueType)
                {
                    var genericTypes = resolveType.GetGenericArguments();
                    if (genericTypes.Length > 0)
                    {
                        resolveType = genericTypes[0];
                    }
                }

                if (resolveType != null && Typemap.ContainsKey(resolveType))
                {
                    return (DbType)Typemap[resolveType];
                }
            }

            // Null types and types absent from the table, such as custom classes, fall back to
            // DbType.Object.
            return DbType.Object;
        }

        /// <summary>
        /// Sanitizes the input SQL query.
        /// Removes the semicolon characters.
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <returns>The sanitized string.</returns>
        public static string SanitizeQuery(this string input)
        {
            if (string.IsNullOrEmpty(input)) return input;

            // Every semicolon is removed, including any inside string literals, e.g. "a;b" becomes
            // "ab".
            input = input.Replace(";", string.Empty); //Remove semicolon from input

            return input;
        }

        /// <summary>
        /// Sanitizes the input query parameter identifier.
        /// Removes all non-alphanumeric(except '_') characters from the input.
        /// </summary>
        /// <param name="input">The input string</param>
        /// <returns>The sanitized string</returns>
        public static string SanitizeIdentifier(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            // Each run of characters outside letters, digits and underscore is deleted, e.g.
            // "user-name 1" becomes "username1".
            return Regex.Replace(input, @"[^a-zA-Z0-9_]+", "");
        }

        /// <summary>
        /// Sanitizes the input query value. 
        /// Removes the specified characters to cause abortion.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public static string SanitizeValue(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            // The listed words are removed with the default case-sensitive matching, wherever they
            // appear, including inside longer words.
            return Regex.Replace(input, @"AND|OR|exec|execute|insert|create|drop|table|from|grant|use|group_concat|column_name|",
                                 "");
        }

        /// <summary>
        /// Quotes the input query parameter identifier.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns></returns>
        public static string QuoteIdentifier(this string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
                return identifier;

            // Doubling the closing bracket keeps it inside the quoted name, e.g. "a]b" becomes
            // "[a]]b]"; an empty name is returned as is, not as "[]".
            return "[" + identifier.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Quotes the input query parameter value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static string QuoteValue(this string value)
        {
            // Null becomes the unquoted SQL keyword NULL, while an empty string becomes ''.
            if (value == null)
                return "NULL";

            // Doubling each single quote keeps it inside the literal, e.g. O'Neil becomes
            // 'O''Neil'.
            return "'" + value.Replace("'", "''") + "'";
        }
    }
}

/*
 * Carries a business error text in ExMessage, leaving the base Exception message at its default.
 */
using System;

namespace DRARELOR.Scan.Utilities
{
    public class BusinessException : Exception
    {
        public string ExMessage { get; set; }

        public BusinessException(string exMessage)
        {
            ExMessage = exMessage;
        }


    }
}

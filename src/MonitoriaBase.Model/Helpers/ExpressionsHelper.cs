/*
 * Formats a byte count as whole gigabytes.
 */
using MongoDB.Bson;
using MonitoriaBase.Model.HardwareConf;
using System;
using System.Linq.Expressions;

namespace MonitoriaBase.Model.Helpers
{
    public static class ExpressionsHelper
    {
        public static string ToGbString(this ulong number)
        {
            // Divides by 1024 three times in decimal and rounds up. For example, 500,107,862,016
            // bytes gives 465.76 and prints "466 GB", and zero prints "0 GB".
            decimal x = Math.Ceiling((decimal)number / 1024 / 1024 / 1024);
            return $"{x} GB";
        }
    }
}

/*
 * Carries one weighing record for transfer or display, with the truck, site, centre, and gross,
 * tare and net weights. CreateOn and RecordDate are long timestamps, and the read-only CreateOnStr
 * and RecordDateStr turn them into text through TimeHelper.TimeSpanToDateTime.
 */
using DotNet.Model;

namespace DRARELOR.TruckWeight.Model
{
    public class WeightDTO
    {
        public WeightDTO()
        {
        }

        public string Id { get; set; } = string.Empty;

        public long CreateOn { get; set; }

        public string CreateBy { get; set; } = string.Empty;

        public string RecordSite { get; set; } = string.Empty;

        public decimal RecordSiteId { get; set; }

        public string OwnerCenter { get; set; } = string.Empty;

        public decimal WeightType { get; set; }

        public string OwnerSite { get; set; } = string.Empty;

        public decimal GrossWeight { get; set; }

        public decimal TruckId { get; set; }

        public string TruckNumber { get; set; } = string.Empty;

        public decimal TareWeight { get; set; }

        /// <summary>
        /// InserTypeStr and TruckTypeStr have no initializer, so they start as null, unlike the
        /// string.Empty defaults of the other strings.
        /// </summary>
        public string InserTypeStr { get; set; }
        public string TruckTypeStr { get; set; }
        public string CreateOnStr
        {
            get
            {
                try
                {
                    // Any exception from the conversion or the formatting is swallowed and
                    // produces an empty string, so a bad CreateOn never throws from this getter.
                    // RecordDateStr behaves the same way for RecordDate.
                    var date = Utilities.TimeHelper.TimeSpanToDateTime(CreateOn);
                    return date.ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch
                {
                    return "";
                }
            }
        }

        public string RecordDateStr
        {
            get
            {
                try
                {
                    var date = Utilities.TimeHelper.TimeSpanToDateTime(RecordDate);
                    return date.ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch
                {
                    return "";
                }
            }
        }

        public long RecordDate { get; set; }

        public decimal InserType { get; set; }

        public decimal OwnerSiteId { get; set; }

        public decimal OwnerCenterId { get; set; }

        public decimal CreateUserId { get; set; }

        public decimal TruckType { get; set; }

        /// <summary>
        /// NetWeight is a separate stored value, and nothing in this class computes it from
        /// GrossWeight and TareWeight.
        /// </summary>
        public decimal NetWeight { get; set; }

        public string InserTypeName { get; set; } = string.Empty;
    }
}

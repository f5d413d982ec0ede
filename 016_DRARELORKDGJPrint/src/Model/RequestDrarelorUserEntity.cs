namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// Adds only ID; all other fields come from DrarelorUserEntity.
    /// </summary>
    public class RequestDrarelorUserEntity : DrarelorUserEntity
    {
        /// <summary>
        /// Sent with requests; no default value is set.
        /// </summary>
        public string ID { get; set; }
    }
}

/*
 * Adds to the customer entity one readable and writable reference to a customer message entity,
 * kept in a private backing field.
 */
namespace DRARELOR.WayBill.Model
{
    public class BASECUSTOMEREntityExtend : BASECUSTOMEREntity
    {
        private BASECUSTOMERMESSAGEEntity basecustomermessageEntity;
        /// <summary>
        /// No validation is done, so the setter stores any value, null included, and the getter
        /// returns it.
        /// </summary>
        public BASECUSTOMERMESSAGEEntity BasecustomermessageEntity
        {
            get
            {
                return basecustomermessageEntity;
            }
            set
            {
                basecustomermessageEntity = value;
            }
        }
    }
}

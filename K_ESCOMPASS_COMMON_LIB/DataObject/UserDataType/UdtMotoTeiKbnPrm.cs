/*
 * Wraps one nullable MOTO_TEI_KBN, which can be set through a constructor or the property.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMotoTeiKbnPrm : KUserDataTypeBase
    {
        /// <summary>
        /// Kept because declaring the other constructor removes the implicit one; this leaves
        /// MOTO_TEI_KBN null.
        /// </summary>
        public UdtMotoTeiKbnPrm()
        {
        }

        /// <summary>
        /// Starts from the given kind (元提区分)
        /// </summary>
        public UdtMotoTeiKbnPrm(int? motoTeiKbn)
        {
            // Passing null gives the same state as the parameterless constructor.
            MOTO_TEI_KBN = motoTeiKbn;
        }

        public int? MOTO_TEI_KBN { get; set; }
    }
}

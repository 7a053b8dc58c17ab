/*
 * Lic_OK is 0 and every other member is nonzero, ending with Lic_Invalid at 4.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum License_Invalid_Type
        {
            Lic_OK,
            Lic_Invalid_Activation_Key,
            Lic_Invalid_Hardware_Id,
            Lic_Invalid_Expiration,
            Lic_Invalid
        };
    }
}

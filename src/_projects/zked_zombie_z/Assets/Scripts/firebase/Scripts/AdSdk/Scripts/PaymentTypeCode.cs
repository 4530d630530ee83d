/*
 * Lists the payment method codes as a plain enum.
 */
using UnityEngine;

namespace AdSdk
{
    [OPS.Obfuscator.Attribute.DoNotRenameAttribute()]
    public enum PaymentTypeCode
    {
        /// <summary>
        /// Values are implicit and count from 0 in declaration order, so GOPAY is 0 and PAGBANK is
        /// 4; inserting or reordering members shifts these numbers.
        /// </summary>
        [OPS.Obfuscator.Attribute.DoNotRenameAttribute()]
        GOPAY,

        [OPS.Obfuscator.Attribute.DoNotRenameAttribute()]
        DANA,

        [OPS.Obfuscator.Attribute.DoNotRenameAttribute()]
        PIX,

        [OPS.Obfuscator.Attribute.DoNotRenameAttribute()]
        MERCADOPAGO,

        [OPS.Obfuscator.Attribute.DoNotRenameAttribute()]
        PAGBANK
    }
}

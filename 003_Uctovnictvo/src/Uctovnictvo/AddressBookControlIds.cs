/*
 * Defines three distinct integer identifiers, 100 to 102, as compile-time constants for other
 * code.
 */
using System;
namespace Uctovnictvo 
{
    internal static class AddressBookControlIds
    {
        internal const Int32 ADRESAROKNO_BTNNAVRAT = 102;
        internal const Int32 ADRESAROKNO_BTNVYBER = 101;
        internal const Int32 ADRESAROKNO_LISTADRESY = 100;
    }
}

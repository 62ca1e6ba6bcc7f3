/*
 * Exposes typographic symbols as static string properties, each returning one Unicode character:
 * the lb bar symbol, prime, double prime, numero sign, masculine ordinal indicator and horizontal
 * ellipsis, so callers need not type them inline.
 */
namespace Avatar
	{
    internal class SpecialCharacters
        {
        public static string LBBarSymbol
            {
            get { return "℔"; }
            }

        public static string Prime
            {
            get { return "′"; }
            }

        public static string DoublePrime
            {
            get { return "″"; }
            }

        public static string NumeroSign
            {
            get { return "№"; }
            }

        public static string MasculineOrdinalIndicator
            {
            get { return "º"; }
            }

        public static string HorizontalEllipsis
            {
            get { return "…"; }
            }
        }
    }

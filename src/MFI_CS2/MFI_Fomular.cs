/*
 * Turns a model choice, a pattern number plus a degree nMa, into display text for the fitted
 * equation, and turns a coefficient position into the letter those equations use for it. GetFomura
 * selects by pattern first, then by degree within that pattern. GetCoName labels position 0 as the
 * constant term and position nMa as "a", matching the letter order of the polynomial-style
 * equations. The two methods share no state and can be called in any order.
 */
namespace MFI_CS2{
    class MFI_Fomular{
        /// <summary>
        /// A known pattern with an unhandled nMa returns an empty string. Only an unknown pattern
        /// returns the fixed no-matching-formula message. Patterns 7, 8, 12, 13 and 14 ignore nMa
        /// entirely. For example, pattern 3 with nMa 3 gives "", while pattern 15 gives the
        /// message.
        /// </summary>
        public string GetFomura(int pattern, int nMa){
            string sz = "";
            // For patterns 1 and 2, nMa is the polynomial degree from 1 to 5, with nMa + 1
            // coefficients: nMa 3 uses a through d.
            switch (pattern){
                case 1:
                    switch (nMa){
                        case 1:
                            sz = "Y = aX + b";
                            break;
                        case 2:
                            sz = "Y = a(X^2) + bX + c";
                            break;
                        case 3:
                            sz = "Y = a(X^3) + b(X^2) + cX + d";
                            break;
                        case 4:
                            sz = "Y = a(X^4) + b(X^3) + c(X^2) +dX + e";
                            break;
                        case 5:
                            sz = "Y = a(X^5) + b(X^4) + c(X^3) + d(X^2) + eX + f";
                            break;
                        default:
                            break;
                    }
                    break;
                case 2:
                    switch (nMa){
                        case 1:
                            sz = "1/Y = aX + b";
                            break;
                        case 2:
                            sz = "1/Y = a(X^2) + bX + c";
                            break;
                        case 3:
                            sz = "1/Y = a(X^3) + b(X^2) + cX + d";
                            break;
                        case 4:
                            sz = "1/Y = a(X^4) + b(X^3) + c(X^2) + dX + e";
                            break;
                        case 5:
                            sz = "1/Y = a(X^5) + b(X^4) + c(X^3) + d(X^2) + eX + f";
                            break;
                        default:
                            break;

                    }
                    break;
                // Patterns 3 to 6 and 10 to 11 stop at nMa 2, and pattern 9 stops at nMa 3. A
                // higher degree falls to default and leaves sz empty.
                case 3:
                    switch (nMa){
                        case 1:
                            sz = "Y = a/X + b";
                            break;
                        case 2:
                            sz = "Y = a/X + bX + c";
                            break;
                        default:
                            break;
                    }
                    break;

                case 4:
                    switch (nMa){
                        case 1:
                            sz = "Y = (1/X)(a/X + b)";
                            break;
                        case 2:
                            sz = "Y = a/(X^2) + b/X + c";
                            break;
                        default:
                            break;
                    }
                    break;

                case 5:
                    switch (nMa){
                        case 1:
                            sz = "Y = X/(aX +b)";
                            break;
                        case 2:
                            sz = "Y = X/{a(X^2) +bX + c}";
                            break;
                        default:
                            break;
                    }
                    break;
                case 6:
                    switch (nMa){
                        case 1:
                            sz = "Y = pow(10, aX + b)";
                            break;
                        case 2:
                            sz = "Y = pow(10, a(X^2) + bX + c)";
                            break;
                        default:
                            break;
                    }
                    break;
                // Patterns 7 and 12 shift by XC and YC, and patterns 8 and 13 add CN. These appear
                // only as text, and nothing here supplies their values.
                case 7:
                    sz = "Y = (X-XC)/(aX+b) + YC";
                    break;
                case 8:
                    sz = "Y = pow(10, aX + b) + CN";
                    break;
                // Patterns 9 to 11 use log10(X) in place of X, keeping the same descending letter
                // order as the polynomial forms.
                case 9:
                    switch (nMa){
                        case 1:
                            sz = "Y = a.log10(X) +b";
                            break;
                        case 2:
                            sz = "Y = a(log10(X)^2) + b.log10(X) + c";
                            break;
                        case 3:
                            sz = "Y = a(log10(X)^3) + b(log10(X)^2) + c.log10(X) + d";
                            break;
                        default:
                            break;
                    }
                    break;
                case 10:
                    switch (nMa){
                        case 1:
                            sz = "1/Y = a.log10(X) + b";
                            break;
                        case 2:
                            sz = "1/Y = a(log10(X)^2) + b.log10(X) + c";
                            break;
                        default:
                            break;
                    }
                    break;
                case 11:
                    switch (nMa){
                        case 1:
                            sz = "Y = 10^xz, xz = a.log10(X) + b";
                            break;
                        case 2:
                            sz = "Y = 10^xz, xz = a(log10(X)^2) + b.log10(X) + c";
                            break;
                        default:
                            break;
                    }
                    break;
                case 12:
                    sz = "Y = {(X - XC)/(a.log10(X) + b)} + YC";
                    break;
                case 13:
                    sz = "Y = 10^xz + CN,  xz = a.log10(X) + b";
                    break;
                // Pattern 14 gives the same text as pattern 1 with nMa 1, whatever nMa is.
                case 14:
                    sz = "Y = aX + b";
                    break;
                // Reached only for a pattern outside 1 to 14, so in this branch sz is never empty.
                default:
                    sz = "該当の式がありません";
                    break;
            }
            return sz;

        }

        /// <summary>
        /// Letters run backwards from the constant: i = 0 names the constant term and i = nMa names
        /// "a". For nMa 2 (Y = a(X^2) + bX + c), i values 0, 1 and 2 give c, b and a, so i equals
        /// the power of X that the coefficient multiplies. An nMa outside 1 to 5, or an i outside 0
        /// to nMa, returns an empty string.
        /// </summary>
        public string GetCoName(int nMa, int i){
            string sz = "";
            if (nMa == 5){
                if (i == 0){ sz = "f"; }
                if (i == 1){ sz = "e"; }
                if (i == 2){ sz = "d"; }
                if (i == 3){ sz = "c"; }
                if (i == 4){ sz = "b"; }
                if (i == 5){ sz = "a"; }
            }
            else if (nMa == 4){
                if (i == 0){ sz = "e"; }
                if (i == 1){ sz = "d"; }
                if (i == 2){ sz = "c"; }
                if (i == 3){ sz = "b"; }
                if (i == 4){ sz = "a"; }
            }
            else if (nMa == 3){
                if (i == 0){ sz = "d"; }
                if (i == 1){ sz = "c"; }
                if (i == 2){ sz = "b"; }
                if (i == 3){ sz = "a"; }
            }
            else if (nMa == 2){
                if (i == 0){ sz = "c"; }
                if (i == 1){ sz = "b"; }
                if (i == 2){ sz = "a"; }
            }
            else if (nMa == 1){
                if (i == 0){ sz = "b"; }
                if (i == 1){ sz = "a"; }
            }
            return sz;
        }
    }
}

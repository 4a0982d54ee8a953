/*
 * Turns integer result codes into user-facing text and, when a code counts as a failure, into a
 * COMException. HRESULTtoMessage works in two stages. A masked test first sends two whole blocks
 * of 256 codes each to one shared message, and an exact-match switch then maps single codes to
 * resource keys; anything unmatched, or whose key is missing, ends with the "E_DEFAULT" string.
 * HRESULTtoException decides pass or fail from four allowed values and the top four bits of the
 * code, and asks HRESULTtoMessage for text only once it has decided to throw. No state is kept
 * between calls, so the two methods can be called in any order and any number of times.
 */
using System;
using System.Runtime.InteropServices;

namespace Belrilor.ConfigurationFramework.Interop
{
    /// <summary>
    /// All text comes from the generated Resources class through its ResourceManager, so what a
    /// caller sees depends on which keys that resource set contains and on the current UI culture
    /// the ResourceManager uses for lookups. Callers reach both methods through the type name
    /// because nothing can be instantiated, and only HRESULTtoMessage is visible outside the
    /// assembly.
    /// </summary>
    public class ErrorTranslator
    {
        /// <summary>
        /// The private constructor stops anyone creating an instance. Every member is static.
        /// </summary>
        private ErrorTranslator()
        {

        }

        /// <summary>
        /// Maps a numeric result code to a localized message taken from the resource table. It
        /// never throws for an unknown code: any code not listed here gets the "E_DEFAULT" text.
        /// The result can still be null if even the "E_DEFAULT" resource is missing.
        /// </summary>
        public static string HRESULTtoMessage(int hresult)
        {
            // Start with the generic message so that every path through the switch that sets
            // nothing still returns text.
            String sError = Resources.ResourceManager.GetString("E_DEFAULT");
            // Masking with 0xffffff00 clears the low byte, so every code from 0x80038e00 to
            // 0x80038eff gets the same XML message, and every code from 0x80038f00 to 0x80038fff
            // gets the same Sqlite message. This outer switch runs first, so a specific code added
            // to the inner switch inside either block would never be reached.
            switch (unchecked((uint)(hresult & 0xffffff00)))
            {
                // Example: a code whose bits are 0x80038E42 masks to 0x80038E00 and takes this
                // branch, while 0x80038F42 masks to 0x80038F00 and takes the next one. Because
                // hresult is an int and the mask a uint, C# widens both to long before the AND.
                // The sign-extended high 32 bits are cleared by the mask's zero upper half, so the
                // unchecked cast to uint keeps every remaining bit.
                case 0x80038e00:
                    // all exceptions from XML parser
                    sError = Resources.ResourceManager.GetString("E_XMLEXCEPTION");
                    // Breaking here skips the exact-match switch entirely, so for this block the
                    // null check after the switch is the only step left before returning.
                    break;
                // The low byte is discarded before this comparison, so it never shows in the
                // message and two different codes from this block produce identical text.
                case 0x80038f00:
                    // all Sqlite exceptions
                    sError = Resources.ResourceManager.GetString("E_SQLITEEXCEPTION");
                    break;
                // Codes outside the two masked blocks are matched exactly against the full 32-bit
                // value.
                default:
                    // The inner switch compares the original signed int, not the masked value, so
                    // every label below is a signed decimal, and a code above 0x7FFFFFFF has to be
                    // written as its negative two's-complement form. C# rejects duplicate case
                    // labels at compile time. Adding a code that is already listed anywhere in
                    // this long, unsorted list therefore fails to build instead of quietly
                    // shadowing the earlier entry.
                    switch (hresult)
                    {
                        // The storage cases up to STG_E_NOTSIMPLEFORMAT do not cover every value
                        // in their range. For example, -2147287036 and -2147287033 lie between
                        // listed values, have no case and so keep the default text.
                        case -2147287039:
                            // Each matched case costs a second resource lookup, because the
                            // E_DEFAULT text fetched at the top is overwritten rather than reused.
                            sError = Resources.ResourceManager.GetString("STG_E_INVALIDFUNCTION");
                            break;
                        case -2147287038:
                            sError = Resources.ResourceManager.GetString("STG_E_FILENOTFOUND");
                            break;
                        case -2147287037:
                            sError = Resources.ResourceManager.GetString("STG_E_PATHNOTFOUND");
                            break;
                        // -2147287036, one below this value, is the first gap in the run, which is
                        // why TOOMANYOPENFILES does not directly follow PATHNOTFOUND numerically.
                        case -2147287035:
                            sError = Resources.ResourceManager.GetString("STG_E_TOOMANYOPENFILES");
                            break;
                        case -2147287034:
                            sError = Resources.ResourceManager.GetString("STG_E_ACCESSDENIED");
                            break;
                        case -2147287032:
                            sError = Resources.ResourceManager.GetString("STG_E_INSUFFICIENTMEMORY");
                            break;
                        case -2147287031:
                            sError = Resources.ResourceManager.GetString("STG_E_INVALIDPOINTER");
                            break;
                        // After -2147287031 the list jumps ten values to -2147287021 and then
                        // another ten to -2147287011, so most of the values in between reach the
                        // inner default.
                        case -2147287021:
                            sError = Resources.ResourceManager.GetString("STG_E_INVALIDFLAG");
                            break;
                        case -2147287011:
                            sError = Resources.ResourceManager.GetString("STG_E_SHAREVIOLATION");
                            break;
                        case -2147287010:
                            sError = Resources.ResourceManager.GetString("STG_E_LOCKVIOLATION");
                            break;
                        case -2147287009:
                            sError = Resources.ResourceManager.GetString("STG_E_FILEALREADYEXISTS");
                            break;
                        // -2147287006 and -2147287005 close the first storage group as an adjacent
                        // pair; -2147287008 and -2147287007 between this pair and
                        // FILEALREADYEXISTS are unlisted.
                        case -2147287006:
                            sError = Resources.ResourceManager.GetString("STG_E_MEDIUMFULL");
                            break;
                        case -2147287005:
                            sError = Resources.ResourceManager.GetString("STG_E_INVALIDNAME");
                            break;
                        // The last three storage cases sit apart from the first group.
                        // -2147286785, -2147286783 and -2147286780 leave -2147286784, -2147286782
                        // and -2147286781 unlisted, so those return the default text.
                        case -2147286785:
                            sError = Resources.ResourceManager.GetString("STG_E_OLDDLL");
                            break;
                        case -2147286783:
                            sError = Resources.ResourceManager.GetString("STG_E_NOTCURRENT");
                            break;
                        case -2147286780:
                            sError = Resources.ResourceManager.GetString("STG_E_OLDFORMAT");
                            break;
                        case -2147286778:
                            sError = Resources.ResourceManager.GetString("STG_E_NOTSIMPLEFORMAT");
                            break;
                        // Small positive values are matched as well as the full result codes.
                        // Several of them share the storage messages, so the caller can pass
                        // either form of the same condition.
                        case 37:
                            // 37 is the only small positive value here with a key of its own; 2, 3
                            // and 5 below borrow storage keys instead.
                            sError = Resources.ResourceManager.GetString("ERROR_ALREADY_EXISTS");
                            break;

                        // Reuses the "STG_E_FILENOTFOUND" text, so the bare code and its storage
                        // counterpart read the same to the user.
                        case 2:
                            sError = Resources.ResourceManager.GetString("STG_E_FILENOTFOUND");
                            break;
                        // Like case 2, the bare value 3 shares its text with the storage code
                        // -2147287037, so editing the STG_E_PATHNOTFOUND resource changes both
                        // messages at once.
                        case 3:
                            sError = Resources.ResourceManager.GetString("STG_E_PATHNOTFOUND");
                            break;
                        // Value 5 and -2147287034 both resolve through STG_E_ACCESSDENIED, so a
                        // translator editing that one entry changes what the user sees for either
                        // code.
                        case 5:
                            sError = Resources.ResourceManager.GetString("STG_E_ACCESSDENIED");
                            break;
                        // Only these exact small values match. Any other integer encoding of the
                        // same number is a different int and falls through to the default unless
                        // it has its own case.
                        case 1157:
                            sError = Resources.ResourceManager.GetString("ERROR_DLL_NOT_FOUND");
                            break;
                        // 1168 uses ERROR_NOT_FOUND, a key separate from STG_E_FILENOTFOUND, so
                        // its wording can differ from the text shared by 2 and -2147287038.
                        case 1168:
                            sError = Resources.ResourceManager.GetString("ERROR_NOT_FOUND");
                            break;
                        // These four general codes are not grouped by value. -2147024809 and
                        // -2147024882 lie far from -2147467262 and -2147467260, and the switch
                        // matches each label on its own, so their order here affects nothing.
                        case -2147024809:
                            sError = Resources.ResourceManager.GetString("E_INVALIDARG");
                            break;
                        // -2147467262 and -2147467260 differ by two; -2147467261 between them has
                        // no case and gets the default text.
                        case -2147467262:
                            sError = Resources.ResourceManager.GetString("E_NOINTERFACE");
                            break;
                        case -2147024882:
                            sError = Resources.ResourceManager.GetString("E_OUTOFMEMORY");
                            break;
                        case -2147467260:
                            sError = Resources.ResourceManager.GetString("E_ABORT");
                            break;

                        // Some resource keys are the hexadecimal form of the code itself. If these
                        // resource names change, the lookup returns null and the code falls back
                        // to the default text.
                        case -506789887:
                            // The key string is looked up verbatim, so its spelling, including the
                            // 0x prefix and letter case, must match the resource name exactly.
                            // ResourceManager does not ignore case unless its IgnoreCase property
                            // is set.
                            sError = Resources.ResourceManager.GetString("0xE1CB0001");
                            break;
                        // -506789887 and -506789885 differ by two, and -506789886 between them has
                        // no case.
                        case -506789885:
                            sError = Resources.ResourceManager.GetString("0xE1CB0003");
                            break;
                        // -1375665392 stands alone, a little over four thousand below the run that
                        // starts at -1375661183, so no neighbouring value shares its key.
                        case -1375665392:
                            sError = Resources.ResourceManager.GetString("E_NODEID");
                            break;
                        // -1580531659 sits between the two E_ groups in the listing but is not
                        // numerically close to either. Like the two keys above, its key is a
                        // hexadecimal-looking string rather than a symbolic name, and it must
                        // match the resource entry character for character.
                        case -1580531659:
                            sError = Resources.ResourceManager.GetString("0xA1CB0035");
                            break;
                        // From here to -1375661123 the codes form an unbroken run of 61
                        // consecutive values, each with its own key. Example: -1375661180 is three
                        // above -1375661183 and selects E_CONSISTENCY_PAYLOAD. The value just past
                        // the run, -1375661122, has no case and would return the default text
                        // until one is added.
                        case -1375661183:
                            sError = Resources.ResourceManager.GetString("E_CYCLELENGTH");
                            break;
                        case -1375661182:
                            sError = Resources.ResourceManager.GetString("E_NODEINIT");
                            break;
                        case -1375661181:
                            sError = Resources.ResourceManager.GetString("E_CONSISTENCY_CYCLECNT");
                            break;
                        case -1375661180:
                            sError = Resources.ResourceManager.GetString("E_CONSISTENCY_PAYLOAD");
                            break;
                        case -1375661179:
                            sError = Resources.ResourceManager.GetString("E_CONSISTENCY_CYCLEASSIGN");
                            break;
                        case -1375661178:
                            sError = Resources.ResourceManager.GetString("E_OUTOFRANGE");
                            break;
                        case -1375661177:
                            sError = Resources.ResourceManager.GetString("E_NOTPDO");
                            break;
                        case -1375661176:
                            sError = Resources.ResourceManager.GetString("E_NORPDO");
                            break;
                        case -1375661175:
                            sError = Resources.ResourceManager.GetString("E_TPDOINIT");
                            break;
                        case -1375661174:
                            sError = Resources.ResourceManager.GetString("E_RPDOINIT");
                            break;
                        case -1375661173:
                            sError = Resources.ResourceManager.GetString("E_TPDOFULL");
                            break;
                        case -1375661172:
                            sError = Resources.ResourceManager.GetString("E_RPDOFULL");
                            break;
                        case -1375661171:
                            sError = Resources.ResourceManager.GetString("E_TPDOCNT");
                            break;
                        case -1375661170:
                            sError = Resources.ResourceManager.GetString("E_RPDOCNT");
                            break;
                        case -1375661169:
                            sError = Resources.ResourceManager.GetString("E_STATICTPDO");
                            break;
                        case -1375661168:
                            sError = Resources.ResourceManager.GetString("E_STATICRPDO");
                            break;
                        case -1375661167:
                            sError = Resources.ResourceManager.GetString("E_STATICPDO");
                            break;
                        case -1375661166:
                            sError = Resources.ResourceManager.GetString("E_TPDOMAPPCNT");
                            break;
                        case -1375661165:
                            sError = Resources.ResourceManager.GetString("E_RPDOMAPPCNT");
                            break;
                        case -1375661164:
                            sError = Resources.ResourceManager.GetString("E_PRODOBJMAPP");
                            break;
                        case -1375661163:
                            sError = Resources.ResourceManager.GetString("E_CONSOBJMAPP");
                            break;
                        case -1375661162:
                            sError = Resources.ResourceManager.GetString("E_DYNOBJINSTANCE");
                            break;
                        case -1375661161:
                            sError = Resources.ResourceManager.GetString("E_PRODNODEID");
                            break;
                        case -1375661160:
                            sError = Resources.ResourceManager.GetString("E_CONSNODEID");
                            break;
                        case -1375661159:
                            sError = Resources.ResourceManager.GetString("E_PRODGRANULARITY");
                            break;
                        case -1375661158:
                            sError = Resources.ResourceManager.GetString("E_CONSGRANULARITY");
                            break;
                        case -1375661157:
                            sError = Resources.ResourceManager.GetString("E_PRODNODYNMAP");
                            break;
                        case -1375661156:
                            sError = Resources.ResourceManager.GetString("E_CONSNODYNMAP");
                            break;
                        case -1375661155:
                            sError = Resources.ResourceManager.GetString("E_PRODPDOMAXDESCRMEM");
                            break;
                        case -1375661154:
                            sError = Resources.ResourceManager.GetString("E_CONSPDOMAXDESCRMEM");
                            break;
                        case -1375661153:
                            sError = Resources.ResourceManager.GetString("E_PRODNORPDO");
                            break;
                        case -1375661152:
                            sError = Resources.ResourceManager.GetString("E_CONSNORPDO");
                            break;
                        case -1375661151:
                            sError = Resources.ResourceManager.GetString("E_PRODNOTPDO");
                            break;
                        case -1375661150:
                            sError = Resources.ResourceManager.GetString("E_CONSNOTPDO");
                            break;
                        case -1375661149:
                            sError = Resources.ResourceManager.GetString("E_PRODTPDOMAXMEM");
                            break;
                        case -1375661148:
                            sError = Resources.ResourceManager.GetString("E_CONSTPDOMAXMEM");
                            break;
                        case -1375661147:
                            sError = Resources.ResourceManager.GetString("E_PRODRPDOMAXMEM");
                            break;
                        case -1375661146:
                            sError = Resources.ResourceManager.GetString("E_CONSRPDOMAXMEM");
                            break;
                        case -1375661145:
                            sError = Resources.ResourceManager.GetString("E_PRODTPDOMAXMAPP");
                            break;
                        case -1375661144:
                            sError = Resources.ResourceManager.GetString("E_CONSTPDOMAXMAPP");
                            break;
                        case -1375661143:
                            sError = Resources.ResourceManager.GetString("E_PRODRPDOMAXMAPP");
                            break;
                        case -1375661142:
                            sError = Resources.ResourceManager.GetString("E_CONSRPDOMAXMAPP");
                            break;
                        case -1375661141:
                            sError = Resources.ResourceManager.GetString("E_PRODUPTMAPP");
                            break;
                        case -1375661140:
                            sError = Resources.ResourceManager.GetString("E_CONSUPTMAPP");
                            break;
                        case -1375661139:
                            sError = Resources.ResourceManager.GetString("E_PODNIP");
                            break;
                        case -1375661138:
                            sError = Resources.ResourceManager.GetString("E_CONN");
                            break;
                        case -1375661137:
                            sError = Resources.ResourceManager.GetString("E_NOTSUPP");
                            break;
                        case -1375661136:
                            sError = Resources.ResourceManager.GetString("E_OBJINUSE");
                            break;
                        case -1375661135:
                            sError = Resources.ResourceManager.GetString("E_INCOMPATTYPE");
                            break;
                        case -1375661134:
                            sError = Resources.ResourceManager.GetString("E_NODEEXISTS");
                            break;
                        case -1375661133:
                            sError = Resources.ResourceManager.GetString("E_NODENOTREMOVABLE");
                            break;
                        case -1375661132:
                            sError = Resources.ResourceManager.GetString("E_LINKWITHMAPP");
                            break;
                        case -1375661131:
                            sError = Resources.ResourceManager.GetString("E_LINKMISSMAPP");
                            break;
                        case -1375661130:
                            sError = Resources.ResourceManager.GetString("E_LINKDOUBLE");
                            break;
                        case -1375661129:
                            sError = Resources.ResourceManager.GetString("E_LINKOBJMISSMATCH");
                            break;
                        case -1375661128:
                            sError = Resources.ResourceManager.GetString("E_LINKUNSEC");
                            break;
                        case -1375661127:
                            sError = Resources.ResourceManager.GetString("E_NODYNCHANNEL");
                            break;
                        case -1375661126:
                            sError = Resources.ResourceManager.GetString("E_DATATYPE");
                            break;
                        case -1375661125:
                            sError = Resources.ResourceManager.GetString("E_NOFREEDYNCHANNEL");
                            break;
                        case -1375661124:
                            sError = Resources.ResourceManager.GetString("E_NODYNOBJECT");
                            break;
                        case -1375661123:
                            sError = Resources.ResourceManager.GetString("E_DYNOUTOFRANGE");
                            break;
                        // The E_XDD run goes from -1073479423 up to -1073479388 but skips
                        // -1073479416 and -1073479415, so those two values fall to the default
                        // message.
                        case -1073479423:
                            sError = Resources.ResourceManager.GetString("E_XDDPARSEERROR");
                            break;
                        case -1073479422:
                            sError = Resources.ResourceManager.GetString("E_XDDPARSERINIT");
                            break;
                        case -1073479421:
                            sError = Resources.ResourceManager.GetString("E_XDDEXPORTERROR");
                            break;
                        case -1073479420:
                            sError = Resources.ResourceManager.GetString("E_XDDDBPTR");
                            break;
                        case -1073479419:
                            sError = Resources.ResourceManager.GetString("E_XDDDBERROR");
                            break;
                        case -1073479418:
                            sError = Resources.ResourceManager.GetString("E_XDDDBLOCKED");
                            break;
                        case -1073479417:
                            sError = Resources.ResourceManager.GetString("E_XDDINVALIDFILEFORMAT");
                            break;
                        // The run resumes here after the two-value gap and then continues without
                        // a break up to -1073479388.
                        case -1073479414:
                            sError = Resources.ResourceManager.GetString("E_XDDFILENOTFOUND");
                            break;
                        case -1073479413:
                            sError = Resources.ResourceManager.GetString("E_XDDPATHNOTFOUND");
                            break;
                        case -1073479412:
                            sError = Resources.ResourceManager.GetString("E_XDDFILEEXISTING");
                            break;
                        case -1073479411:
                            sError = Resources.ResourceManager.GetString("E_XDDDBFILEEXISTING");
                            break;
                        case -1073479410:
                            sError = Resources.ResourceManager.GetString("E_XDDUNKFILETYPE");
                            break;
                        case -1073479409:
                            sError = Resources.ResourceManager.GetString("E_XDDNOTSUPPORTED");
                            break;
                        case -1073479408:
                            sError = Resources.ResourceManager.GetString("E_XDDNOCANOPENSCHEMA");
                            break;
                        case -1073479407:
                            sError = Resources.ResourceManager.GetString("E_XDDDBVERNOTSUPPORTED");
                            break;
                        case -1073479406:
                            sError = Resources.ResourceManager.GetString("E_XDDDBNOTOPEN");
                            break;
                        case -1073479405:
                            sError = Resources.ResourceManager.GetString("E_XDDPROFILE");
                            break;
                        case -1073479404:
                            sError = Resources.ResourceManager.GetString("E_XDDUNKVERSION");
                            break;
                        case -1073479403:
                            sError = Resources.ResourceManager.GetString("E_XDDNOTEXISTING");
                            break;
                        case -1073479402:
                            sError = Resources.ResourceManager.GetString("E_XDDEXISTING");
                            break;
                        case -1073479401:
                            sError = Resources.ResourceManager.GetString("E_XDDACCESSTYPE");
                            break;
                        case -1073479400:
                            sError = Resources.ResourceManager.GetString("E_XDDINFOMISSING");
                            break;
                        case -1073479399:
                            sError = Resources.ResourceManager.GetString("E_XDDINVALIDURI");
                            break;
                        case -1073479398:
                            sError = Resources.ResourceManager.GetString("E_XDDPARENTNOTEXISTING");
                            break;
                        case -1073479397:
                            sError = Resources.ResourceManager.GetString("E_XDDINVALIDREFERENCE");
                            break;
                        case -1073479396:
                            sError = Resources.ResourceManager.GetString("E_XDDTEMPLATEMISSING");
                            break;
                        case -1073479395:
                            sError = Resources.ResourceManager.GetString("E_XDDDATATYPE");
                            break;
                        case -1073479394:
                            sError = Resources.ResourceManager.GetString("E_XDDOUTOFDATE");
                            break;
                        case -1073479393:
                            sError = Resources.ResourceManager.GetString("E_XDDTEMPLATE");
                            break;
                        case -1073479392:
                            sError = Resources.ResourceManager.GetString("E_XDDDBINVOBJCOMM");
                            break;
                        case -1073479391:
                            sError = Resources.ResourceManager.GetString("E_XDDINVALIDVALUE");
                            break;
                        case -1073479390:
                            sError = Resources.ResourceManager.GetString("E_XDDMOREDATA");
                            break;
                        case -1073479389:
                            sError = Resources.ResourceManager.GetString("E_XDDFILECORRUPT");
                            break;
                        case -1073479388:
                            sError = Resources.ResourceManager.GetString("E_XDDCOMPRESSION");
                            break;

                        // The letter prefixes in the key names, such as F_, W_, S_ and I_, have no
                        // effect on this method: every case simply stores the looked-up text.
                        // Whether a code raises an exception depends only on the bit test in
                        // HRESULTtoException, never on which key it maps to.
                        case -536337531:
                            sError = Resources.ResourceManager.GetString("F_GENERATOR_NOTFOUND");
                            break;
                        case -536337530:
                            sError = Resources.ResourceManager.GetString("F_GENERATOR_DCFACCESS");
                            break;

                        // The F_GEN_CATA and F_UPLOAD cases are not in numeric order. -536330107
                        // comes first, but -536331014, -536331013 and -536332919 are lower. The
                        // order has no effect because each label is matched on its own.
                        case -536330107:
                            sError = Resources.ResourceManager.GetString("F_GEN_CATA_PATH_NOT_FOUND");
                            break;
                        case -536331014:
                            sError = Resources.ResourceManager.GetString("F_GEN_CATA_ACCESSDENIED");
                            break;
                        case -536331013:
                            sError = Resources.ResourceManager.GetString("F_GEN_CATA_ACCESSED");
                            break;
                        case -536332919:
                            sError = Resources.ResourceManager.GetString("F_GEN_CATA_FAIL");
                            break;
                        case -536330105:
                            sError = Resources.ResourceManager.GetString("F_UPLOAD_NOTFOUND");
                            break;
                        case -536330106:
                            sError = Resources.ResourceManager.GetString("F_UPLOAD_CORRUPT");
                            break;
                        case -536330103:
                            sError = Resources.ResourceManager.GetString("F_UPLOAD_TRUNCATED");
                            break;
                        // -536325120 down to -536325125 are listed in descending order, and
                        // -536325124 has no case, so that value returns the default text.
                        case -536325120:
                            sError = Resources.ResourceManager.GetString("F_GEN_SERVERNOTFOUND");
                            break;
                        case -536325121:
                            sError = Resources.ResourceManager.GetString("F_GEN_LINKERNOTFOUND");
                            break;
                        case -536325122:
                            sError = Resources.ResourceManager.GetString("F_GEN_PROJECTINIT");
                            break;
                        case -536325123:
                            sError = Resources.ResourceManager.GetString("F_GEN_PROJECTCREATE");
                            break;
                        case -536325125:
                            sError = Resources.ResourceManager.GetString("F_GEN_TIMINGCALCNOTFOUND");
                            break;
                        // -536322326, -536315386 and -536323480 stand apart from the neighbouring
                        // runs. Each is an isolated exact match, so values next to them are
                        // unlisted.
                        case -536322326:
                            sError = Resources.ResourceManager.GetString("F_GEN_MISSINGMASTER");
                            break;
                        case -536315386:
                            sError = Resources.ResourceManager.GetString("F_IMP_COBDNOTFOUND");
                            break;
                        case -536323480:
                            sError = Resources.ResourceManager.GetString("F_IMP_ABORT");
                            break;
                        // Positive codes in this range and the ones below are matched here only to
                        // supply text. Whether they count as failures is decided separately in
                        // HRESULTtoException.
                        case 1611198783:
                            // Every positive code from here to the end of the positive cases lies
                            // between 0x60000000 and 0x70000000, so its top four bits are 0x6.
                            // HRESULTtoException therefore throws for each of them, and the text
                            // chosen here becomes the exception message.
                            sError = Resources.ResourceManager.GetString("W_GEN_EMPTY");
                            break;
                        // 1611198496 and 1611198497 sit directly above the W_IMP values 1611198494
                        // and 1611198495 listed further down. 1611198502 to 1611198505 form a
                        // separate run of four.
                        case 1611198496:
                            sError = Resources.ResourceManager.GetString("W_GEN_NOTALLOWEDMASTER");
                            break;
                        case 1611198497:
                            sError = Resources.ResourceManager.GetString("W_GEN_NOTALLOWEDSLAVE");
                            break;
                        case 1611198502:
                            sError = Resources.ResourceManager.GetString("W_GEN_MODULARDEVICE");
                            break;
                        case 1611198503:
                            sError = Resources.ResourceManager.GetString("W_GEN_BOTHDCFPRESENT");
                            break;
                        case 1611198504:
                            sError = Resources.ResourceManager.GetString("W_GEN_NONEDCFPRESENT");
                            break;
                        case 1611198505:
                            sError = Resources.ResourceManager.GetString("W_GEN_MISSINGMONITORING");
                            break;
                        // 1611198764 and 1611198765 are adjacent. 1611198774 is nine above them,
                        // and 1611198783 to 1611198785 and 1611198788 to 1611198789 follow with
                        // small gaps of unlisted values.
                        case 1611198764:
                            sError = Resources.ResourceManager.GetString("W_GEN_OBJECTMOVED");
                            break;
                        case 1611198765:
                            sError = Resources.ResourceManager.GetString("W_GEN_MAPP_NOENTRY");
                            break;
                        case 1611198774:
                            sError = Resources.ResourceManager.GetString("W_GEN_MAPP_EMPTY");
                            break;
                        case 1611198784:
                            sError = Resources.ResourceManager.GetString("W_GEN_DAMMPDO");
                            break;
                        case 1611198785:
                            sError = Resources.ResourceManager.GetString("W_GEN_SAMMPDO");
                            break;
                        case 1611198788:
                            sError = Resources.ResourceManager.GetString("W_GEN_EDSPARSERKNOWNISSUE");
                            break;
                        case 1611198789:
                            sError = Resources.ResourceManager.GetString("W_GEN_EXPORTERKNOWNISSUE");
                            break;
                        // This second code maps to the same "W_GEN_EMPTY" text as the earlier
                        // case, so the two conditions cannot be told apart from the message alone.
                        case 1611199305:
                            sError = Resources.ResourceManager.GetString("W_GEN_EMPTY");
                            break;
                        // 1611199314 is nine above the second W_GEN_EMPTY code 1611199305; the
                        // eight values between them have no case.
                        case 1611199314:
                            sError = Resources.ResourceManager.GetString("W_GEN_OBJECTLINKSLOST");
                            break;

                        // The W_IMP cases start well below the W_GEN block listed above them. What
                        // groups them in this listing is the naming prefix, not the numeric
                        // neighbourhood.
                        case 1611170093:
                            sError = Resources.ResourceManager.GetString("W_IMP_MAPP_NOENTRY");
                            break;
                        case 1611170102:
                            sError = Resources.ResourceManager.GetString("W_IMP_MAPP_EMPTY");
                            break;
                        case 1611170604:
                            sError = Resources.ResourceManager.GetString("W_IMP_ALREADYEXISTS");
                            break;
                        case 1611170812:
                            sError = Resources.ResourceManager.GetString("W_IMP_MISSINGPDOMAP");
                            break;
                        case 1611170813:
                            sError = Resources.ResourceManager.GetString("W_IMP_MISSINGPDOCOMM");
                            break;
                        case 1611170822:
                            sError = Resources.ResourceManager.GetString("W_IMP_PDOREMOVED");
                            break;
                        case 1611198494:
                            sError = Resources.ResourceManager.GetString("W_IMP_MODULARCORRECTION");
                            break;
                        case 1611198495:
                            sError = Resources.ResourceManager.GetString("W_IMP_DUPLICATECOBID");
                            break;
                        // 1845568001 to 1845568006 are consecutive, and 1845568017 to 1845568019
                        // resume after a gap. Of the values between, only 1845568012 further down
                        // has a case; 1845568007 to 1845568011 and 1845568013 to 1845568016 get
                        // the default text.
                        case 1845568001:
                            sError = Resources.ResourceManager.GetString("S_CONNEXIST");
                            break;
                        case 1845568002:
                            sError = Resources.ResourceManager.GetString("S_MULTCONNDEL");
                            break;
                        case 1845568003:
                            sError = Resources.ResourceManager.GetString("S_NODEFRAG");
                            break;
                        case 1845568004:
                            sError = Resources.ResourceManager.GetString("I_CALC_MAPP_MULTIPLETPDO");
                            break;
                        case 1845568005:
                            sError = Resources.ResourceManager.GetString("I_CALC_MAPP_MULTIPLERPDO");
                            break;
                        case 1845568006:
                            sError = Resources.ResourceManager.GetString("I_CALC_MAPP_RPDOTPDO");
                            break;
                        case 1845568017:
                            sError = Resources.ResourceManager.GetString("S_MULTCONNCREATED");
                            break;
                        case 1845568018:
                            sError = Resources.ResourceManager.GetString("S_INCOMPLETECONN");
                            break;
                        case 1845568019:
                            sError = Resources.ResourceManager.GetString("S_MULTINCOMPLETECONN");
                            break;

                        case 1845568012:
                            sError = Resources.ResourceManager.GetString("I_CALC_LINKING");
                            break;
                        // 1845552640 lies far below the surrounding I_ values. 1845569000 is
                        // followed directly by 1845569010, so 1845569001 to 1845569009 are
                        // unlisted, while 1845569010 to 1845569013 are consecutive.
                        case 1845552640:
                            sError = Resources.ResourceManager.GetString("I_IMP_CORR_ADDMAP");
                            break;
                        case 1845569000:
                            sError = Resources.ResourceManager.GetString("I_IMP_CORR_OBSOLETECOMMPAR");
                            break;
                        case 1845569010:
                            sError = Resources.ResourceManager.GetString("I_IMP_CORR_ILLCOMMPAR");
                            break;
                        case 1845569011:
                            sError = Resources.ResourceManager.GetString("I_IMP_CORR_DEFVALUE");
                            break;
                        case 1845569012:
                            sError = Resources.ResourceManager.GetString("I_IMP_CORR_DEFVALUECOMMPAR");
                            break;
                        case 1845569013:
                            sError = Resources.ResourceManager.GetString("I_IMP_CORR_INVALIDATEPDO");
                            break;
                        // -1610083852 and the E_IMP values down to -1610083962 are separate exact
                        // matches. -1610083951 and -1610083952 differ by one but map to unrelated
                        // keys.
                        case -1610083852:
                            sError = Resources.ResourceManager.GetString("E_CALC_LINKING");
                            break;
                        case -1610083951:
                            sError = Resources.ResourceManager.GetString("E_IMP_ILLDATATYPE");
                            break;
                        case -1610083952:
                            sError = Resources.ResourceManager.GetString("E_IMP_INCONSISTENTVALUE");
                            break;
                        case -1610083961:
                            sError = Resources.ResourceManager.GetString("E_IMP_MISSINGPDOCOBID");
                            break;
                        case -1610083962:
                            sError = Resources.ResourceManager.GetString("E_IMP_MISSINGMAND");
                            break;
                        // -1610084037 through -1610084049 form one contiguous descending run of 13
                        // values across several blank-line groups; the blank lines have no effect
                        // on matching.
                        case -1610084037:
                            sError = Resources.ResourceManager.GetString("E_IMP_MISSINGSYNCCYCLE");
                            break;
                        case -1610084038:
                            sError = Resources.ResourceManager.GetString("E_IMP_MISSINGSYNC");
                            break;
                        case -1610084039:
                            sError = Resources.ResourceManager.GetString("E_IMP_REBOOTCHECK");
                            break;

                        case -1610084040:
                            sError = Resources.ResourceManager.GetString("E_IMP_COBID");
                            break;

                        case -1610084041:
                            sError = Resources.ResourceManager.GetString("E_IMP_PDO_COBID");
                            break;
                        case -1610084042:
                            sError = Resources.ResourceManager.GetString("E_IMP_PDO_TTYPENOSYNC");
                            break;
                        case -1610084043:
                            sError = Resources.ResourceManager.GetString("E_IMP_MAPP_NOENTRY");
                            break;
                        case -1610084044:
                            sError = Resources.ResourceManager.GetString("E_IMP_MAPP_NOTMAPPABLE");
                            break;
                        case -1610084045:
                            sError = Resources.ResourceManager.GetString("E_IMP_MAPP_INVALIDDATATYPE");
                            break;
                        case -1610084046:
                            sError = Resources.ResourceManager.GetString("E_IMP_MAPP_LENGTHDATATYPEMISMATCH");
                            break;
                        case -1610084047:
                            sError = Resources.ResourceManager.GetString("E_IMP_MAPP_ACCESSTYPE");
                            break;
                        case -1610084048:
                            sError = Resources.ResourceManager.GetString("E_IMP_MAPP_PDOLENGTH");
                            break;
                        case -1610084049:
                            sError = Resources.ResourceManager.GetString("E_IMP_MAPP_GRANULARITY");
                            break;

                        // The E_GEN codes are spread over about two thousand values, from
                        // -1610027007 to -1610024988, with only short runs, so each new code in
                        // this area needs its own case.
                        case -1610026988:
                            sError = Resources.ResourceManager.GetString("E_GEN_NOTFOUND");
                            break;
                        // -1610026988 and -1610026987 are adjacent. Most other codes in this
                        // section are spaced further apart.
                        case -1610026987:
                            sError = Resources.ResourceManager.GetString("E_GEN_INVALIDDATATYPE");
                            break;

                        case -1610026495:
                            sError = Resources.ResourceManager.GetString("E_GEN_PDO_DUPCOBID");
                            break;
                        case -1610026783:
                            sError = Resources.ResourceManager.GetString("E_GEN_MONITORING");
                            break;
                        case -1610027007:
                            sError = Resources.ResourceManager.GetString("E_GEN_NOTPLC");
                            break;

                        case -1610026787:
                            sError = Resources.ResourceManager.GetString("E_GEN_PDO_LOCKED");
                            break;
                        case -1610026498:
                            sError = Resources.ResourceManager.GetString("E_GEN_NWV_LINKED");
                            break;
                        case -1610026697:
                            sError = Resources.ResourceManager.GetString("E_GEN_MAPP_GAP");
                            break;

                        // -1610026996 lies between -1610027007 and -1610026988 numerically but is
                        // listed after higher values; placement does not affect the match.
                        case -1610026996:
                            sError = Resources.ResourceManager.GetString("E_GEN_BADVARIANT");
                            break;

                        // -1610026305 together with -1610026304 to -1610026301 below is the
                        // longest contiguous run in this section, five values long.
                        case -1610026305:
                            sError = Resources.ResourceManager.GetString("E_GEN_CATA_PATH_NOT_FOUND");
                            break;
                        case -1610026493:
                            sError = Resources.ResourceManager.GetString("E_GEN_DLL_NOT_FOUND");
                            break;
                        // -1610026294, -1610026296 and -1610026298 are two apart; -1610026295,
                        // -1610026297, -1610026299 and -1610026300 have no case.
                        case -1610026294:
                            sError = Resources.ResourceManager.GetString("E_GEN_REF_NOTFOUND");
                            break;
                        case -1610026296:
                            sError = Resources.ResourceManager.GetString("E_GEN_REF_ALREADYEXISTS");
                            break;
                        case -1610026298:
                            sError = Resources.ResourceManager.GetString("E_GEN_PDO_NOMORECOBID");
                            break;
                        case -1610026304:
                            sError = Resources.ResourceManager.GetString("E_GEN_NODEID_INVALID");
                            break;
                        case -1610026303:
                            sError = Resources.ResourceManager.GetString("E_GEN_NODEID_ALREADYEXISTS");
                            break;
                        case -1610026302:
                            sError = Resources.ResourceManager.GetString("E_GEN_NODEID_NOTFOUND");
                            break;
                        case -1610026301:
                            sError = Resources.ResourceManager.GetString("E_GEN_NODEID_ACCESSDENIED");
                            break;
                        // -1610024998 and -1610024997 are adjacent and -1610024988 is ten above
                        // them. The higher value is listed first, which makes no difference to
                        // matching.
                        case -1610024988:
                            sError = Resources.ResourceManager.GetString("E_GEN_OBJNOTPERMITTED");
                            break;
                        case -1610024998:
                            sError = Resources.ResourceManager.GetString("E_GEN_UNKINFOKIND");
                            break;
                        case -1610024997:
                            sError = Resources.ResourceManager.GetString("E_GEN_INAPPINFOKIND");
                            break;

                        // The E_UPLOAD values are not sorted. -1610071160 and -1610071159 are
                        // adjacent, -1610071152 to -1610071149 form a run of four, and
                        // -1610079249, -1610079952 and -1610071180 are isolated.
                        case -1610071160:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_NOSUCHCATAKEY");
                            break;
                        case -1610079249:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_DUPLICATECOBID");
                            break;
                        case -1610079952:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_INITIALIZATION");
                            break;
                        case -1610071159:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_MISMATCH");
                            break;
                        case -1610071152:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_DUPNODEID");
                            break;
                        case -1610071151:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_NOSUCHNODEID");
                            break;
                        case -1610071150:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_ADDITIONALNODEID");
                            break;
                        case -1610071149:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_GLOBALPARA");
                            break;

                        case -1610071180:
                            sError = Resources.ResourceManager.GetString("E_UPLOAD_VERSION");
                            break;

                        // The E_VAL cases from -1610088447 to -1610088438 skip -1610088445 and
                        // -1610088442, so those two values keep the default text like any other
                        // unlisted code.
                        case -1610088446:
                            sError = Resources.ResourceManager.GetString("E_VAL_INVALID");
                            break;
                        case -1610088444:
                            sError = Resources.ResourceManager.GetString("E_VAL_DEFAULTVALUE");
                            break;
                        case -1610088447:
                            sError = Resources.ResourceManager.GetString("E_VAL_NOTGLOBALPARAMETER");
                            break;
                        case -1610088443:
                            sError = Resources.ResourceManager.GetString("E_VAL_ACCESSTYPE");
                            break;
                        case -1610088441:
                            sError = Resources.ResourceManager.GetString("E_VAL_LOWDATATYPELIMIT");
                            break;
                        case -1610088440:
                            sError = Resources.ResourceManager.GetString("E_VAL_HIGHDATATYPELIMIT");
                            break;
                        case -1610088439:
                            sError = Resources.ResourceManager.GetString("E_VAL_LOWLIMIT");
                            break;
                        case -1610088438:
                            sError = Resources.ResourceManager.GetString("E_VAL_HIGHLIMIT");
                            break;
                        // -1610088348 and -1610088347 are adjacent and ninety above the highest of
                        // the other E_VAL codes, -1610088438.
                        case -1610088348:
                            sError = Resources.ResourceManager.GetString("E_VAL_COBIDASSIGNED");
                            break;
                        case -1610088347:
                            sError = Resources.ResourceManager.GetString("E_VAL_COBID");
                            break;
                        // Every value from -1610083551 up to -1610083533 has a case, 19 in all.
                        // E_CALC keys cover -1610083551 to -1610083541 and E_VAL_MAPP keys cover
                        // -1610083540 to -1610083533. Example: -1610083533 selects
                        // E_VAL_MAPP_STATIC and -1610083551 selects E_CALC_NOMORENWV.
                        case -1610083548:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_MULTIPLERPDO");
                            break;
                        case -1610083549:
                            sError = Resources.ResourceManager.GetString("E_CALC_NOMOREPDO");
                            break;
                        case -1610083550:
                            sError = Resources.ResourceManager.GetString("E_CALC_NOMOREPISPACE");
                            break;
                        case -1610083551:
                            sError = Resources.ResourceManager.GetString("E_CALC_NOMORENWV");
                            break;
                        // -1610083975 and -1610083974 interrupt that run in the listing but are
                        // not part of it numerically; they lie a little over four hundred below
                        // it.
                        case -1610083975:
                            sError = Resources.ResourceManager.GetString("E_VAL_PDO_COBID");
                            break;
                        case -1610083974:
                            sError = Resources.ResourceManager.GetString("E_VAL_PDO_TTYPENOSYNC");
                            break;
                        case -1610083547:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_NOENTRY");
                            break;
                        case -1610083546:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_NOTMAPPABLE");
                            break;
                        case -1610083545:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_INVALIDDATATYPE");
                            break;
                        case -1610083544:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_LENGTHDATATYPEMISMATCH");
                            break;
                        case -1610083543:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_ACCESSTYPE");
                            break;
                        case -1610083542:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_PDOLENGTH");
                            break;
                        case -1610083541:
                            sError = Resources.ResourceManager.GetString("E_CALC_MAPP_GRANULARITY");
                            break;
                        case -1610083540:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_NOENTRY");
                            break;
                        case -1610083539:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_NOTMAPPABLE");
                            break;
                        case -1610083538:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_INVALIDDATATYPE");
                            break;
                        case -1610083537:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_LENGTHDATATYPEMISMATCH");
                            break;
                        case -1610083536:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_ACCESSTYPE");
                            break;
                        case -1610083535:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_PDOLENGTH");
                            break;
                        case -1610083534:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_GRANULARITY");
                            break;
                        // -1610083533 is the top of the run, so -1610083532, one above it, reaches
                        // the inner default.
                        case -1610083533:
                            sError = Resources.ResourceManager.GetString("E_VAL_MAPP_STATIC");
                            break;

                        // Unlisted codes keep the default message set at the top.
                        default:
                            break;
                    }
                    // This break ends the outer default section. Without it C# reports a compile
                    // error, because control would reach the end of a switch section.
                    break;
            }
            // ResourceManager.GetString returns null when a key is absent from the resources.
            // Falling back here means a case whose resource entry is missing still shows the
            // generic text rather than nothing.
            if (null == sError)
            {
                // Only a null result triggers this retry. A resource entry that exists but holds
                // an empty string is returned as it is.
                sError = Resources.ResourceManager.GetString("E_DEFAULT");
            }
            // Callers receive either resource text or null. HRESULTtoException passes this value
            // straight to the COMException constructor as its message.
            return sError;
        }

        /// <summary>
        /// Throws a COMException for any code treated as a failure, with the translated message and
        /// the original code set as its ErrorCode. Returns normally for the four listed values and
        /// for every code whose top four bits equal 0x2.
        /// </summary>
        internal static void HRESULTtoException(int hresult)
        {
            //Throw an exception when a hresult is a failure code
            switch (hresult)
            {
                // These exact values always pass without an exception, whatever their bit pattern.
                case 0:
                // 0 and 1 both have a top nibble of 0, which the bit test below would otherwise
                // throw for, so they must be listed here to pass.
                case 1:
                // 197125 and 262658 are small positive values whose top nibble is also 0, so
                // without these labels the test below would throw for them.
                case 197125:
                case 262658:
                    // For these four values the method returns without calling HRESULTtoMessage,
                    // so no resource lookup takes place.
                    break;
                // Every negative int has bit 31 set, so after sign extension and the mask its top
                // nibble is 8 or more. Every negative code therefore throws here, including all
                // the negative codes listed in HRESULTtoMessage.
                default:
                    // Here the int is widened to long for the AND with the uint mask. The mask
                    // keeps only bits 28 to 31, so the test compares the top nibble alone. For
                    // example, 0x2ABC0001 & 0xf0000000 gives 0x20000000 and is let through. 0x6...
                    // codes and small positive values such as 2 or 37 give another nibble and are
                    // thrown.
                    if (0x20000000 != (hresult & 0xf0000000))
                    {
                        // The message is built before the exception is thrown. A failure code with
                        // no entry in HRESULTtoMessage still throws, carrying the default text.
                        throw new COMException(ErrorTranslator.HRESULTtoMessage(hresult), hresult);
                    }
                    // Only codes whose top four bits are exactly 0x2 reach this point. They return
                    // silently, and the caller gets no sign that a nonzero code was seen.
                    break;
            }
        }
    }
}

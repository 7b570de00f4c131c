/*
 * Overrides the DevExpress print preview localizer so that chosen PreviewStringId values, written
 * as integer casts, get replacement text. GetLocalizedString is a single switch. Most listed ids
 * return what CallerStackProbe.oz yields for a fixed integer argument, eight return string.Empty,
 * and all other ids fall through to PreviewLocalizer's own text. The class keeps no fields, so the
 * result depends only on id.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;

/// <summary>
/// Its only member is the override below. Every call goes straight through the switch, with no
/// caching or lookup table.
/// </summary>
public sealed class PreviewStringLocalizer : PreviewLocalizer {
    /// <summary>
    /// The parameter type is spelled with its full namespace, while the cases use the short name
    /// imported above. Both name the same enum, which is why the constant case labels compile
    /// against it.
    /// </summary>
    public override string GetLocalizedString(DevExpress.XtraPrinting.Localization.PreviewStringId id) {
        // Case order carries no meaning. The compiler rejects a repeated label, so each id appears
        // once and is matched by value, not by position.
        switch (id) {
            case (PreviewStringId)266: return CallerStackProbe.oz(-1145341854);
            case (PreviewStringId)267: return CallerStackProbe.oz(-1145341873);
            case (PreviewStringId)265: return CallerStackProbe.oz(-1145341908);
            case (PreviewStringId)4: return CallerStackProbe.oz(-1145356854);
            case (PreviewStringId)1: return CallerStackProbe.oz(-1145371418);
            case (PreviewStringId)3: return CallerStackProbe.oz(-1145341951);
            case (PreviewStringId)2: return CallerStackProbe.oz(-1145343673);
            // Returning string.Empty, rather than reaching the default branch, gives id 264 an
            // empty string instead of the base localizer's text. Ids 288, 327, 110, 63, 132, 133
            // and 134 are handled the same way.
            case (PreviewStringId)264: return string.Empty;
            // Ids 307 to 311 form one run. 311 is listed first, but its position has no effect on
            // the result.
            case (PreviewStringId)311: return CallerStackProbe.oz(-1145341932);
            case (PreviewStringId)307: return CallerStackProbe.oz(-1145340939);
            case (PreviewStringId)310: return CallerStackProbe.oz(-1145340998);
            case (PreviewStringId)308: return CallerStackProbe.oz(-1145341037);
            case (PreviewStringId)309: return CallerStackProbe.oz(-1145341072);
            case (PreviewStringId)317: return CallerStackProbe.oz(-1145341135);
            case (PreviewStringId)316: return CallerStackProbe.oz(-1145341168);
            case (PreviewStringId)315: return CallerStackProbe.oz(-1145341195);
            case (PreviewStringId)313: return CallerStackProbe.oz(-1145341228);
            // Id 312 passes -1145341307, the same argument used for id 289 further down. Both ids
            // therefore receive the same text, and changing one argument separates them.
            case (PreviewStringId)312: return CallerStackProbe.oz(-1145341307);
            case (PreviewStringId)353: return CallerStackProbe.oz(-1145341290);
            case (PreviewStringId)275: return CallerStackProbe.oz(-1145341365);
            case (PreviewStringId)288: return string.Empty;
            case (PreviewStringId)287: return CallerStackProbe.oz(-1145341382);
            case (PreviewStringId)291: return CallerStackProbe.oz(-1145341439);
            case (PreviewStringId)290: return CallerStackProbe.oz(-1145346582);
            // Shares its argument with id 312 above, so the two always return the same string.
            case (PreviewStringId)289: return CallerStackProbe.oz(-1145341307);
            case (PreviewStringId)281: return CallerStackProbe.oz(-1145346563);
            case (PreviewStringId)285: return CallerStackProbe.oz(-1145346612);
            case (PreviewStringId)286: return CallerStackProbe.oz(-1145346655);
            case (PreviewStringId)283: return CallerStackProbe.oz(-1145346634);
            case (PreviewStringId)282: return CallerStackProbe.oz(-1145346705);
            case (PreviewStringId)284: return CallerStackProbe.oz(-1145340657);
            case (PreviewStringId)278: return CallerStackProbe.oz(-1145346740);
            // Id 273 passes -1145341195, the same argument as id 315, so those two ids also return
            // identical text.
            case (PreviewStringId)273: return CallerStackProbe.oz(-1145341195);
            case (PreviewStringId)327: return string.Empty;
            case (PreviewStringId)328: return CallerStackProbe.oz(-1145346783);
            case (PreviewStringId)325: return CallerStackProbe.oz(-1145346842);
            case (PreviewStringId)326: return CallerStackProbe.oz(-1145346863);
            case (PreviewStringId)333: return CallerStackProbe.oz(-1145346884);
            case (PreviewStringId)334: return CallerStackProbe.oz(-1145346959);
            // Ids 370 to 379 are all listed except 373. Id 373 has no case and so falls through to
            // the base localizer.
            case (PreviewStringId)375: return CallerStackProbe.oz(-1145347040);
            case (PreviewStringId)377: return CallerStackProbe.oz(-1145347014);
            case (PreviewStringId)376: return CallerStackProbe.oz(-1145347017);
            case (PreviewStringId)378: return CallerStackProbe.oz(-1145347066);
            case (PreviewStringId)371: return CallerStackProbe.oz(-1145347056);
            case (PreviewStringId)379: return CallerStackProbe.oz(-1145346070);
            case (PreviewStringId)374: return CallerStackProbe.oz(-1145346076);
            case (PreviewStringId)372: return CallerStackProbe.oz(-1145346063);
            case (PreviewStringId)370: return CallerStackProbe.oz(-1145346099);
            // Id 110 returns an empty string. The ids from 111 to 134 are spread further down the
            // switch rather than grouped here.
            case (PreviewStringId)110: return string.Empty;
            // Ids 160 to 165 are all listed, each with a distinct argument.
            case (PreviewStringId)163: return CallerStackProbe.oz(-1145346134);
            case (PreviewStringId)160: return CallerStackProbe.oz(-1145346173);
            case (PreviewStringId)164: return CallerStackProbe.oz(-1145346156);
            case (PreviewStringId)161: return CallerStackProbe.oz(-1145346227);
            case (PreviewStringId)165: return CallerStackProbe.oz(-1145346264);
            case (PreviewStringId)162: return CallerStackProbe.oz(-1145346299);
            case (PreviewStringId)249: return CallerStackProbe.oz(-1145346310);
            case (PreviewStringId)238: return CallerStackProbe.oz(-1145346341);
            // Id 63 gets an empty string. The other low ids nearby (57, 58, 60, 61, 65, 67, 70,
            // 72) are mixed in among the cases for 236 to 254, every one of which is present.
            case (PreviewStringId)63: return string.Empty;
            case (PreviewStringId)244: return CallerStackProbe.oz(-1145357969);
            case (PreviewStringId)242: return CallerStackProbe.oz(-1145346386);
            case (PreviewStringId)236: return CallerStackProbe.oz(-1145346421);
            case (PreviewStringId)61: return CallerStackProbe.oz(-1145346408);
            case (PreviewStringId)72: return CallerStackProbe.oz(-1145346457);
            case (PreviewStringId)65: return CallerStackProbe.oz(-1145346482);
            case (PreviewStringId)58: return CallerStackProbe.oz(-1145346473);
            case (PreviewStringId)239: return CallerStackProbe.oz(-1145346550);
            case (PreviewStringId)57: return CallerStackProbe.oz(-1145347611);
            case (PreviewStringId)240: return CallerStackProbe.oz(-1145347638);
            case (PreviewStringId)241: return CallerStackProbe.oz(-1145347617);
            case (PreviewStringId)70: return CallerStackProbe.oz(-1145347650);
            case (PreviewStringId)243: return CallerStackProbe.oz(-1145347705);
            case (PreviewStringId)60: return CallerStackProbe.oz(-1145347736);
            case (PreviewStringId)237: return CallerStackProbe.oz(-1145347723);
            case (PreviewStringId)247: return CallerStackProbe.oz(-1145347772);
            case (PreviewStringId)248: return CallerStackProbe.oz(-1145347827);
            case (PreviewStringId)246: return CallerStackProbe.oz(-1145347866);
            case (PreviewStringId)245: return CallerStackProbe.oz(-1145347921);
            case (PreviewStringId)250: return CallerStackProbe.oz(-1145347992);
            case (PreviewStringId)67: return CallerStackProbe.oz(-1145347981);
            case (PreviewStringId)251: return CallerStackProbe.oz(-1145348004);
            case (PreviewStringId)252: return CallerStackProbe.oz(-1145348069);
            case (PreviewStringId)254: return CallerStackProbe.oz(-1145347130);
            case (PreviewStringId)253: return CallerStackProbe.oz(-1145347165);
            case (PreviewStringId)128: return CallerStackProbe.oz(-1145347224);
            // Id 132 returns an empty string, as do 133 and 134 a few cases below.
            case (PreviewStringId)132: return string.Empty;
            case (PreviewStringId)114: return CallerStackProbe.oz(-1145347247);
            case (PreviewStringId)121: return CallerStackProbe.oz(-1145347316);
            case (PreviewStringId)113: return CallerStackProbe.oz(-1145347341);
            case (PreviewStringId)129: return CallerStackProbe.oz(-1145347362);
            case (PreviewStringId)124: return CallerStackProbe.oz(-1145347437);
            case (PreviewStringId)123: return CallerStackProbe.oz(-1145347506);
            case (PreviewStringId)126: return CallerStackProbe.oz(-1145347531);
            case (PreviewStringId)133: return string.Empty;
            case (PreviewStringId)134: return string.Empty;
            case (PreviewStringId)127: return CallerStackProbe.oz(-1145344530);
            case (PreviewStringId)117: return CallerStackProbe.oz(-1145344575);
            case (PreviewStringId)125: return CallerStackProbe.oz(-1145344602);
            case (PreviewStringId)111: return CallerStackProbe.oz(-1145344617);
            // Ids 257, 258, 260 and 261 follow. Id 259 has no case, so it keeps the base text.
            case (PreviewStringId)260: return CallerStackProbe.oz(-1145344694);
            case (PreviewStringId)257: return CallerStackProbe.oz(-1145344719);
            case (PreviewStringId)258: return CallerStackProbe.oz(-1145344750);
            case (PreviewStringId)261: return CallerStackProbe.oz(-1145344825);
            case (PreviewStringId)269: return CallerStackProbe.oz(-1145344850);
            case (PreviewStringId)271: return CallerStackProbe.oz(-1145344889);
            case (PreviewStringId)270: return CallerStackProbe.oz(-1145344914);
            case (PreviewStringId)272: return CallerStackProbe.oz(-1145344922);
            // The last two explicit ids, 53 and 24, come after the higher ids. Their placement
            // does not affect which text they get.
            case (PreviewStringId)53: return CallerStackProbe.oz(-1145344953);
            case (PreviewStringId)24: return CallerStackProbe.oz(-1145344986);
            // Any id not listed above, including values that are not defined members of the enum,
            // returns PreviewLocalizer's own string. Removing a case therefore restores the base
            // text for that id.
            default: return base.GetLocalizedString(id);
        }
    }
}

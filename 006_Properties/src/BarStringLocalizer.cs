/*
 * Supplies replacement text for DevExpress bar controls by overriding
 * BarLocalizer.GetLocalizedString. A switch maps twenty BarString values, written as integers cast
 * to the enum, to whatever CallerStackProbe.oz returns for a fixed integer argument. Every other
 * value goes to the base localizer.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;

internal sealed class BarStringLocalizer : BarLocalizer {
    /// <summary>
    /// The class has no fields, so the result depends only on id, and repeated calls for one id
    /// pass the same argument.
    /// </summary>
    public override string GetLocalizedString(BarString id) {
        switch (id) {
            case (BarString)2: return CallerStackProbe.oz(-1145342470);
            case (BarString)29: return CallerStackProbe.oz(-1145342507);
            case (BarString)28: return CallerStackProbe.oz(-1145342544);
            case (BarString)7: return CallerStackProbe.oz(-1145342595);
            case (BarString)14: return CallerStackProbe.oz(-1145342640);
            case (BarString)18: return CallerStackProbe.oz(-1145342665);
            case (BarString)16: return CallerStackProbe.oz(-1145342744);
            case (BarString)20: return CallerStackProbe.oz(-1145342767);
            case (BarString)17: return CallerStackProbe.oz(-1145342834);
            case (BarString)15: return CallerStackProbe.oz(-1145342875);
            case (BarString)33: return CallerStackProbe.oz(-1145342892);
            case (BarString)34: return CallerStackProbe.oz(-1145342965);
            case (BarString)11: return CallerStackProbe.oz(-1145341968);
            case (BarString)12: return CallerStackProbe.oz(-1145342033);
            case (BarString)32: return CallerStackProbe.oz(-1145342084);
            case (BarString)0: return CallerStackProbe.oz(-1145342161);
            case (BarString)13: return CallerStackProbe.oz(-1145342160);
            case (BarString)4: return CallerStackProbe.oz(-1145342219);
            case (BarString)5: return CallerStackProbe.oz(-1145342300);
            case (BarString)6: return CallerStackProbe.oz(-1145342363);
            // Any id without its own case, including integers that are not defined members of
            // BarString, gets the base class text. Adding a case therefore overrides only that one
            // id.
            default: return base.GetLocalizedString(id);
        }
    }
}

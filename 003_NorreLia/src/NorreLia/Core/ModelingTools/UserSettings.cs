/*
 * Holds the settings as public mutable fields. CurrentUserSettings is one static shared instance
 * built with default materials, tolerances and an ACI code, so any change to it is seen
 * everywhere.
 */
namespace NorreLia.Core.ModelingTools
{
    public class UserSettings
    {
        public static UserSettings CurrentUserSettings = new UserSettings()
        {
            MaterialProperties = new MaterialProperties(),
            RebarGroupTolerances = new RebarGroupTolerances(),
            RebarSmoothnessTolerances = new RebarSmoothnessTolerances(),
            Code = new ACI()
        };

        public MaterialProperties MaterialProperties;
        public RebarGroupTolerances RebarGroupTolerances;
        public RebarSmoothnessTolerances RebarSmoothnessTolerances;
        public DesignCode Code;
    }
}

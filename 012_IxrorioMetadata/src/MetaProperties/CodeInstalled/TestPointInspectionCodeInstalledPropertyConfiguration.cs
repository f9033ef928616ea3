/*
 * Declares relation dependencies among the test point inspection's structure and casing potential
 * properties, then registers the AC coupon and coupon shunt combinations using test point
 * information keys.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class TestPointInspectionCodeInstalledPropertyConfiguration: MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public TestPointInspectionCodeInstalledPropertyConfiguration()
        {
            // CasingPs and TestPointInspectionStructurePs list each other as relation
            // dependencies. Each also depends on the other's activation flag from
            // TestPointInformation.
            For(Wkmk.TestPointInspection.CasingPs)
                .RelationDependency(Wkmk.TestPointInformation.ActivateStructurePs)
                .RelationDependency(Wkmk.TestPointInspection.TestPointInspectionStructurePs);

            For(Wkmk.TestPointInspection.TestPointInspectionStructurePs)
                .RelationDependency(Wkmk.TestPointInformation.ActivateCasingPs)
                .RelationDependency(Wkmk.TestPointInspection.CasingPs)
                .RelationDependency(Wkmk.TestPointInspection.TestPointInspectionStructureIRF)
                .RelationDependency(Wkmk.TestPointInspection.TargetStructurePS);

            // The IRF reading depends on the target structure IRF, in the same way that
            // StructurePs depends on TargetStructurePS.
            For(Wkmk.TestPointInspection.TestPointInspectionStructureIRF)
                .RelationDependency(Wkmk.TestPointInspection.TargetStructureIRF);

            // Both combos pass factor, rating, resistance and an activation key, in that order.
            ShuntComboConfiguration(Wkmk.TestPointInformation.ACCouponShuntFactor, Wkmk.TestPointInformation.ACCouponShuntRating, Wkmk.TestPointInformation.ACCouponShuntResistance, Wkmk.TestPointInformation.ActivateACCouponCurrent);
            ShuntComboConfiguration(Wkmk.TestPointInformation.CouponShuntFactor, Wkmk.TestPointInformation.CouponShuntRating, Wkmk.TestPointInformation.CouponShuntResistance, Wkmk.TestPointInformation.ActivateCouponCurrent);

        }
    }
}

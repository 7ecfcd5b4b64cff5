/*
 * Write-only contract for a screen that shows a device's static material data. The presenter
 * pushes caption text into the Lbl properties and display text into the matching value properties.
 * It learns of user requests only through the read-button event. No property has a getter, so
 * nothing shown on the screen can be read back through this interface.
 */
using System;
using InterfacesLib;
using StaticDataMaterialsPlugin.Resources;

namespace StaticDataMaterialsPlugin
{
    public interface IPluginView
    {
        #region Labels

        /// <summary>
        /// Each caption has a value property of the same name below, except LblFlansetype, whose
        /// value counterpart is FlangeType.
        /// </summary>
        string LblProcessConnectionType { set; }
        string LblProcessConnectionMaterial { set; }
        string LblORingMaterial { set; }
        string LblSensorFillingFluid { set; }
        string LblNominalMeasuringRange { set; }
        string LblStaticPressure { set; }
        string LblDiaphragmSealSize { set; }
        string LblFlansetype { set; }
        string LblDiaphragmMaterial { set; }
        string LblContactFaceMaterial { set; }
        string LblFillingFluid { set; }
        string LblNominalPressure { set; }
        string LblLengthCapillaryH { set; }
        string LblLengthCapillaryL { set; }
        string LblConfigurationOfSeal { set; }
        string LblSeparatorCode { set; }
        string LblManifoldCode { set; }

        #endregion

        #region Values

        string ProcessConnectionType { set; }
        string ProcessConnectionMaterial { set; }
        string ORingMaterial { set; }
        string SensorFillingFluid { set; }
        string NominalMeasuringRange { set; }
        string StaticPressure { set; }
        string DiaphragmSealSize { set; }
        string FlangeType { set; }
        string DiaphragmMaterial { set; }
        string ContactFaceMaterial { set; }
        string FillingFluid { set; }
        string NominalPressure { set; }
        string LengthCapillaryH { set; }
        string LengthCapillaryL { set; }
        string ConfigurationOfSeal { set; }
        string SeparatorCode { set; }
        string ManifoldCode { set; }

        #endregion

        #region Events

        event EventHandler OnReadBtnClicked;

        #endregion

        /// <summary>
        /// Lets the presenter switch the read button on once device data is available to show.
        /// </summary>
        bool BtnReadEnabled { set; }
    }
}

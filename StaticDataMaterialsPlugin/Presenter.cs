/*
 * Connects the material-data view to a device plugin and a host. Construction fills every caption
 * from the plugin's resources and subscribes to the read button. A click asks the plugin for its
 * read commands and hands them to the host together with UpdateView. UpdateView copies the
 * device's current values into the view. Host and Device are supplied by the caller through
 * write-only properties.
 */
using System;
using ConvertersLib;
using InterfacesLib;
using StaticDataMaterialLib;
using StaticDataMaterialsPlugin.Resources;
using StringRes = StaticDataMaterialLib.StringRes;

namespace StaticDataMaterialsPlugin
{
    public class Presenter
    {
        /// <summary>
        /// Stays null until the Device setter runs; until then UpdateView leaves the view
        /// untouched, including the read button's enabled state.
        /// </summary>
        StaticDataMaterialsDeviceExtension _device;
        readonly IPluginView _view;
        readonly IDevicePlugin _plugin;
        /// <summary>
        /// Not assigned by the constructor; it must be set through Host before the read button is
        /// clicked, because the click handler calls it without a null check.
        /// </summary>
        IPluginHost _host;

        public IPluginHost Host {
            set {
                _host = value;
            }
        }

        /// <summary>
        /// The view is wired here, so captions are in place and clicks are handled as soon as the
        /// presenter exists, possibly before Host or Device are set.
        /// </summary>
        public Presenter(IPluginView v, IDevicePlugin devicePlugin)
        {
            _view = v;
            _plugin = devicePlugin;
            InitializeView(v);
        }

        public StaticDataMaterialsDeviceExtension Device
        {
            set
            {
                _device = value;
            }
        }

        void InitializeView(IPluginView view)
        {
            view.LblConfigurationOfSeal = Resource.lblConfigurationOfSeal;
            view.LblContactFaceMaterial = Resource.lblContactFaceMaterial;
            view.LblDiaphragmMaterial = Resource.lblDiaphragmMaterial;
            view.LblDiaphragmSealSize = Resource.lblDiaphragmSealSize;
            view.LblFillingFluid = Resource.lblFillingFluid;
            view.LblFlansetype = Resource.lblFlangeType;
            view.LblLengthCapillaryH = Resource.lblLengthCapillaryH;
            view.LblLengthCapillaryL = Resource.lblLengthCapillaryL;
            view.LblManifoldCode = Resource.lblManifoldCode;
            view.LblNominalMeasuringRange = Resource.lblNominalMeasuringRange;
            view.LblNominalPressure = Resource.lblNominalPressure;
            view.LblORingMaterial = Resource.lblORingMaterial;
            view.LblProcessConnectionMaterial = Resource.lblProcessConnectionMaterial;
            view.LblProcessConnectionType = Resource.lblProcessConnectionType;
            view.LblSensorFillingFluid = Resource.lblSensorFillingFluid;
            view.LblSeparatorCode = Resource.lblSeparatorCode;
            view.LblStaticPressure = Resource.lblStaticPressure;

            // This is the presenter's only subscription, so each click makes one DoCommands call.
            view.OnReadBtnClicked += view_OnReadBtnClicked;
        }

        void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            // UpdateView is passed as a delegate rather than called here, so the refresh happens
            // only when the host invokes it.
            _host.DoCommands(_plugin.GetReadCommands(), UpdateView);
        }

        public void UpdateView()
        {
            if (_device != null)
            {
                // The read button is enabled only here and is never disabled in this class, so
                // once a device is attached it stays enabled.
                _view.BtnReadEnabled = true;
                // Device values are turned into display text by GetDescription with the library's
                // StringRes resource manager, not the plugin's Resource class that supplies the
                // captions.
                _view.ProcessConnectionType = _device.ProcessConnectionType.GetDescription(StringRes.ResourceManager);
                _view.ProcessConnectionMaterial = _device.ProcessConnectionMaterial.GetDescription(StringRes.ResourceManager);
                _view.ORingMaterial = _device.ORingMaterial.GetDescription(StringRes.ResourceManager);
                _view.SensorFillingFluid = _device.SensorFillingFluid.GetDescription(StringRes.ResourceManager);
                _view.NominalMeasuringRange = _device.NominalMeasuringRange.GetDescription(StringRes.ResourceManager);
                _view.StaticPressure = _device.StaticPressure.GetDescription(StringRes.ResourceManager);
                _view.DiaphragmSealSize = _device.DiaphragmSealSize.GetDescription(StringRes.ResourceManager);
                _view.FlangeType = _device.FlangeType.GetDescription(StringRes.ResourceManager);
                // The view's names drop the Seal prefix: DiaphragmMaterial, ContactFaceMaterial
                // and FillingFluid show the device's seal values, while SensorFillingFluid above
                // is a separate value.
                _view.DiaphragmMaterial = _device.SealDiaphragmMaterial.GetDescription(StringRes.ResourceManager);
                _view.ContactFaceMaterial = _device.SealContactFaceMaterial.GetDescription(StringRes.ResourceManager);
                _view.FillingFluid = _device.SealFillingFluid.GetDescription(StringRes.ResourceManager);
                _view.NominalPressure = _device.NominalPressure.GetDescription(StringRes.ResourceManager);
                _view.LengthCapillaryH = _device.LengthCapillaryH.GetDescription(StringRes.ResourceManager);
                _view.LengthCapillaryL = _device.LengthCapillaryL.GetDescription(StringRes.ResourceManager);
                _view.ConfigurationOfSeal = _device.ConfigurationOfSeal.GetDescription(StringRes.ResourceManager);
                // The two codes are already strings and are assigned without a description lookup.
                _view.SeparatorCode = _device.SeparatorCode;
                _view.ManifoldCode = _device.ManifoldCode;
            }
        }
    }
}

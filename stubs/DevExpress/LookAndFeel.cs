// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.XtraSplashScreen of the
// DevExpress WinForms suite. Skins have no Windows Forms counterpart: the stand-in records the
// chosen skin and the controls keep the plain Windows Forms look.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin settings of a form or of the whole application.</summary>
    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        public string SkinName { get; set; }

        public bool UseDefaultLookAndFeel { get; set; } = true;

        /// <summary>The skin in force: its own, or the application's when UseDefaultLookAndFeel.</summary>
        public string ActiveSkinName
        {
            get { return UseDefaultLookAndFeel && this != Default ? Default.SkinName : SkinName; }
        }
    }

    /// <summary>Component holding the application-wide look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>True once forms may draw their frames with the skin.</summary>
        public static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>
    /// Shows a splash / wait form of the given type over its parent form; the code creates it with
    /// no form type, so there is nothing to show.
    /// </summary>
    public class SplashScreenManager : Component
    {
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            ParentForm = parentForm;
            SplashFormType = splashFormType;
        }

        public Form ParentForm { get; private set; }

        public Type SplashFormType { get; private set; }
    }
}

/*
 * Drives SettingsDialog the way the host does, modally, with the checks running from its Shown
 * event. Options holds every bool field of CSettings through reflection, and BoxOf maps each one
 * to its check box name, with one name that differs. Tests cover loading the settings into the
 * controls, the stored and automatically chosen version, and OK writing the options while Cancel
 * leaves them untouched. One test creates registry keys, executables and plugin files for two
 * installed versions and removes only what it created.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Win32;
using TeklaIO;
using TeklaIOPlugin;
using Xunit;

public class SettingsDialogTests
{
    private static readonly FieldInfo[] Options = typeof( CSettings ).GetFields().Where( f => f.FieldType == typeof( bool ) ).ToArray();

    private static string BoxOf( FieldInfo option ) => option.Name == "TryToSetMainParts" ? "cb_TryToSetMainPart" : "cb_" + option.Name;

    private static T Find<T>( Form dialog, string name ) where T : Control => (T)dialog.Controls.Find( name, true )[0];

    // Shows the dialog as the host does; whileShown runs once it is up and ends by pressing a button.
    private static DialogResult Show( CSettings settings, Action<SettingsDialog> whileShown )
    {
        // A failure inside the modal loop is caught, closes the dialog and is rethrown after
        // ShowDialog returns, keeping its original stack trace.
        Exception failure = null;
        using (SettingsDialog dialog = new SettingsDialog())
        {
            dialog.settings = settings;
            dialog.Shown += ( sender, e ) =>
            {
                try { whileShown( dialog ); }
                catch (Exception exception) { failure = exception; dialog.Close(); }
            };
            DialogResult result = dialog.ShowDialog();
            if (failure != null) { ExceptionDispatchInfo.Capture( failure ).Throw(); }
            return result;
        }
    }

    [Fact]
    public void Showing_LoadsEveryOption()
    {
        CSettings settings = new CSettings();
        // Every other option is set true, so both checked and unchecked boxes are compared.
        for (int i = 0; i < Options.Length; i += 2) { Options[i].SetValue( settings, true ); }

        Show( settings, dialog =>
        {
            foreach (FieldInfo option in Options)
            {
                Assert.Equal( option.GetValue( settings ), Find<CheckBox>( dialog, BoxOf( option ) ).Checked );
            }
            Assert.False( Find<TabPage>( dialog, "tabPage2" ).Enabled );
            // The tooltip component is a private field, read through reflection.
            ToolTip tips = (ToolTip)typeof( SettingsDialog ).GetField( "ToolTip1", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( dialog );
            Assert.Equal( "Bolt", tips.GetToolTip( Find<CheckBox>( dialog, "cb_IncludeBolt" ) ) );
            Assert.Equal( "v2024", tips.GetToolTip( Find<RadioButton>( dialog, "rb_TeklaIO2024" ) ) );
            Find<Button>( dialog, "b_Cancel" ).PerformClick();
        } );
    }

    [Fact]
    public void WithoutSettings_ClosesAtOnce()
    {
        using (SettingsDialog dialog = new SettingsDialog())
        {
            // With no settings assigned, the dialog closes by itself and reports Cancel.
            Assert.Equal( DialogResult.Cancel, dialog.ShowDialog() );
        }
    }

    [Fact]
    public void StoredVersion_ChecksItsButton()
    {
        CSettings settings = new CSettings { ChoosenVersion = "2019i" };
        bool isChecked = false;
        Show( settings, dialog =>
        {
            // The stored version "2019i" maps to the button named rb_TeklaIO20191, and OK keeps
            // that value unchanged.
            isChecked = Find<RadioButton>( dialog, "rb_TeklaIO20191" ).Checked;
            Find<Button>( dialog, "b_OK" ).PerformClick();
        } );
        Assert.True( isChecked );
        Assert.Equal( "2019i", settings.ChoosenVersion );
    }

    [Fact]
    public void ChooseAutomatically_ChecksTheNewestInstalledVersion()
    {
        const string Root = @"SOFTWARE\Trimble\Tekla Structures";
        // The topmost key this test creates, removed afterwards with all below it.
        string created = Root + @"\2024.0";
        // Walks up from the 2024 key while its parent is missing, so the cleanup deletes only keys
        // this test created; if the root key is missing but its parent exists, created ends at the
        // root.
        while (created.Contains( "\\" ) && Registry.LocalMachine.OpenSubKey( created.Substring( 0, created.LastIndexOf( '\\' ) ) ) == null)
        {
            created = created.Substring( 0, created.LastIndexOf( '\\' ) );
        }
        string install = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
        string plugin = Path.Combine( Application.StartupPath, "TeklaIO2024.dll" );
        string plugins = Path.Combine( Application.StartupPath, "Plugins" );
        bool hadPlugins = Directory.Exists( plugins );
        try
        {
            Directory.CreateDirectory( Path.Combine( install, "2024.0", "nt", "bin" ) );
            File.WriteAllText( Path.Combine( install, "2024.0", "nt", "bin", "TeklaStructures.exe" ), "" );
            File.WriteAllText( plugin, "" );
            // Version 2024 is found through AppDir, an nt\bin executable and a plugin beside the
            // test binaries.
            using (RegistryKey setup = Registry.LocalMachine.CreateSubKey( Root + @"\2024.0\setup" ))
            {
                setup.SetValue( "AppDir", install );
            }
            // 2022 takes the other way at each step: MainDir, bin\ and its plugin under Plugins\2022.
            Directory.CreateDirectory( Path.Combine( install, "2022.0", "bin" ) );
            File.WriteAllText( Path.Combine( install, "2022.0", "bin", "TeklaStructures.exe" ), "" );
            Directory.CreateDirectory( Path.Combine( plugins, "2022" ) );
            File.WriteAllText( Path.Combine( plugins, "2022", "TeklaIO2022.dll" ), "" );
            using (RegistryKey setup = Registry.LocalMachine.CreateSubKey( Root + @"\2022.0\setup" ))
            {
                setup.SetValue( "MainDir", install );
            }

            CSettings settings = new CSettings { AutomaticChoose = true, ChoosenVersion = "2019" };
            bool storedWins = false, onlyInstalledEnabled = false;
            string afterToggle = null;
            Show( settings, dialog =>
            {
                // With automatic choice on, the stored 2019 is still checked when the dialog
                // opens, and only the two installed versions have enabled buttons.
                storedWins = Find<RadioButton>( dialog, "rb_TeklaIO2019" ).Checked;
                onlyInstalledEnabled = Find<RadioButton>( dialog, "rb_TeklaIO2024" ).Enabled && Find<RadioButton>( dialog, "rb_TeklaIO2022" ).Enabled
                    && !Find<RadioButton>( dialog, "rb_TeklaIO2021" ).Enabled;
                CheckBox automatic = Find<CheckBox>( dialog, "cb_AutomaticChoose" );
                automatic.Checked = false;
                afterToggle = settings.ChoosenVersion;
                automatic.Checked = true;
                Find<Button>( dialog, "b_OK" ).PerformClick();
            } );
            Assert.True( storedWins );
            Assert.True( onlyInstalledEnabled );
            // Toggling leaves the stored version to OK or Cancel.
            Assert.Equal( "2019", afterToggle );
            // Pressing OK with automatic choice on stores the newest installed version, 2024.
            Assert.Equal( "2024", settings.ChoosenVersion );
        }
        finally
        {
            // The 2022 key is removed on its own since it lies under the root, which may have
            // existed before the test.
            Registry.LocalMachine.DeleteSubKeyTree( Root + @"\2022.0", false );
            Registry.LocalMachine.DeleteSubKeyTree( created, false );
            File.Delete( plugin );
            // If a Plugins folder already existed, only the 2022 folder made here is removed.
            Directory.Delete( hadPlugins ? Path.Combine( plugins, "2022" ) : plugins, true );
            Directory.Delete( install, true );
        }
    }

    [Fact]
    public void OkWritesEveryOption_CancelLeavesThem()
    {
        CSettings settings = new CSettings();
        Action<SettingsDialog> checkAll = dialog =>
        {
            foreach (FieldInfo option in Options.Where( o => o.Name != "AutomaticChoose" ))
            {
                Find<CheckBox>( dialog, BoxOf( option ) ).Checked = true;
            }
            // With that radio button cleared, OK stores "Undefined" as the version.
            Find<RadioButton>( dialog, "rb_TeklaIO200" ).Checked = false;
        };

        Show( settings, dialog => { checkAll( dialog ); Find<Button>( dialog, "b_Cancel" ).PerformClick(); } );
        // Cancel leaves every option false and the version empty even though every box was
        // checked.
        Assert.All( Options, option => Assert.False( (bool)option.GetValue( settings ) ) );
        Assert.Equal( "", settings.ChoosenVersion );

        Assert.Equal( DialogResult.OK, Show( settings, dialog => { checkAll( dialog ); Find<Button>( dialog, "b_OK" ).PerformClick(); } ) );
        Assert.All( Options.Where( o => o.Name != "AutomaticChoose" ), option => Assert.True( (bool)option.GetValue( settings ), option.Name ) );
        Assert.Equal( "Undefined", settings.ChoosenVersion );
    }
}

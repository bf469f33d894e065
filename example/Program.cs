/*
 * Lets the user edit a fresh settings object in the dialog, prints each public field, then runs
 * one import pass and saves the record. Change tracking is turned on only when the setting asks
 * for it, before Initialize loads the record kept beside the model. Every held object is first
 * marked deleted, then each line of the objects file is classified, new objects are added with
 * their counterpart, and the user reviews the groups before SaveToFile writes the record back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ChangeManagement;
using TeklaIO;

// Does the host program's part: shows the settings, runs one import pass through the
// change manager and lets the user review it.
// Usage: Example.exe MODEL OBJECTS, where each line of OBJECTS reads "Guid CounterGuid data...".
static class Program
{
    [STAThread]
    static void Main( string[] args )
    {
        TeklaIOPlugin.CSettings settings = new TeklaIOPlugin.CSettings();
        using (SettingsDialog dialog = new SettingsDialog())
        {
            dialog.settings = settings;
            // Any result but OK ends the program before the manager is created, so nothing is read
            // or saved.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
        }
        foreach (FieldInfo field in typeof( TeklaIOPlugin.CSettings ).GetFields())
        {
            Console.WriteLine( field.Name + " = " + field.GetValue( settings ) );
        }

        Manager manager = new Manager();
        // A manager that is never enabled loads and tracks nothing, as the tests show, so every
        // count stays zero.
        if (settings.EnableChangeManagement)
        {
            manager.Enable();
        }
        if (manager.Initialize( Path.GetFullPath( args[0] ) ) == false)
        {
            Console.WriteLine( "Model file not found: " + args[0] );
            return;
        }

        // Marking all objects first means any held object that no line mentions stays in the
        // deleted group.
        manager.SetAllAsDeleted();
        foreach (string line in File.ReadAllLines( args[1] ))
        {
            // A limit of three pieces keeps the spaces inside the data, so "g1 g2 x y" gives data
            // "x y"; a line with only two GUIDs gets empty data.
            string[] tokens = line.Split( new char[] { ' ' }, 3 );
            Guid guid = Guid.Parse( tokens[0] );
            string data = tokens.Length > 2 ? tokens[2] : "";
            Manager.ObjectStatusEnum status = manager.GetStatus( guid, data );
            if (status == Manager.ObjectStatusEnum.eOS_New)
            {
                // The counterpart token is parsed only for new objects; held ones keep the
                // counterpart they were stored with.
                manager.AddNewObject( guid, Guid.Parse( tokens[1] ), data );
            }
            Guid counter;
            manager.GetCounterObjectGuid( guid, status, out counter );
            Console.WriteLine( guid + " " + status + " " + counter );
        }

        using (ReviewChangesForm review = new ReviewChangesForm( manager ))
        {
            review.Callback += ( objects, isDelete ) =>
                Console.WriteLine( (isDelete ? "Delete: " : "Select: ") + string.Join( " ", objects ) );
            review.ShowDialog();
        }
        manager.SaveToFile();
    }
}

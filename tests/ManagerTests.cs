/*
 * Tests the change record of Manager, each test in a fresh temporary folder holding a model file,
 * with the side file "model.dat" written beside it and the folder removed in Dispose. SecondPass
 * builds one shared pass of four objects, one per group, which these tests and the review form
 * tests both start from. Record lines read "Guid Counterpart MD5-of-data status", and the tests
 * check loading, classification, grouping, saving and removal against that format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ChangeManagement;
using Xunit;
using Status = ChangeManagement.Manager.ObjectStatusEnum;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class ManagerTests : IDisposable
{
    private readonly string Folder = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
    private readonly string Model;

    public ManagerTests()
    {
        Directory.CreateDirectory( Folder );
        Model = Path.Combine( Folder, "model.txt" );
        File.WriteAllText( Model, "model" );
    }

    public void Dispose() => Directory.Delete( Folder, true );

    /// <summary>
    /// Static, so the review form tests can compare against the same counterparts that SecondPass
    /// stores.
    /// </summary>
    public static readonly Guid A = Guid.NewGuid(), B = Guid.NewGuid(), C = Guid.NewGuid();
    public static readonly Guid CounterA = Guid.NewGuid(), CounterB = Guid.NewGuid(), CounterC = Guid.NewGuid();

    // The record after one pass where A is modified, B unchanged, C not seen (deleted) and a new object added.
    public static Manager SecondPass( out Guid NewOne, out Guid CounterNew )
    {
        // Three objects are held before SetAllAsDeleted; only A and B are then queried, so C stays
        // deleted, and a fourth unknown GUID comes back as new and is added.
        Manager manager = new Manager();
        manager.Enable();
        manager.AddNewObject( A, CounterA, "a" );
        manager.AddNewObject( B, CounterB, "b" );
        manager.AddNewObject( C, CounterC, "c" );
        manager.SetAllAsDeleted();
        Assert.Equal( Status.eOS_Modified, manager.GetStatus( A, "a2" ) );
        Assert.Equal( Status.eOS_NotChanged, manager.GetStatus( B, "b" ) );
        NewOne = Guid.NewGuid();
        CounterNew = Guid.NewGuid();
        Assert.Equal( Status.eOS_New, manager.GetStatus( NewOne, "n" ) );
        Assert.True( manager.AddNewObject( NewOne, CounterNew, "n" ) );
        return manager;
    }

    [Fact]
    public void Initialize_ReadsTheSideFileBesideTheModel()
    {
        Manager manager = new Manager();
        manager.Enable();
        // A missing model file makes Initialize return false; an existing model without a side
        // file loads zero objects.
        Assert.False( manager.Initialize( Path.Combine( Folder, "missing.txt" ) ) );
        Assert.True( manager.Initialize( Model ) );
        Assert.Equal( 0, manager.GetObjectCount() );

        // One record line in the side file gives one object once Initialize runs again.
        File.WriteAllText( Path.Combine( Folder, "model.dat" ), A + " " + CounterA + " " + Manager.CreateMD5( "a" ) + " 4" );
        Assert.True( manager.Initialize( Model ) );
        Assert.Equal( 1, manager.GetObjectCount() );
    }

    [Fact]
    public void NeverEnabledManager_LoadsAndTracksNothing()
    {
        File.WriteAllText( Path.Combine( Folder, "model.dat" ), A + " " + CounterA + " " + Manager.CreateMD5( "a" ) + " 4" );
        Manager manager = new Manager();
        Assert.True( manager.Initialize( Model ) );
        manager.LoadFromString( B + " " + CounterB + " " + Manager.CreateMD5( "b" ) + " 4" );
        // AddNewObject still reports true while the manager stays disabled, yet the count remains
        // zero.
        Assert.True( manager.AddNewObject( C, CounterC, "c" ) );
        Assert.Equal( 0, manager.GetObjectCount() );
    }

    [Fact]
    public void OnePass_ClassifiesEachObject()
    {
        Guid NewOne, CounterNew;
        Manager manager = SecondPass( out NewOne, out CounterNew );

        Guid counter;
        Assert.True( manager.GetCounterObjectGuid( A, Status.eOS_Modified, out counter ) );
        Assert.Equal( CounterA, counter );
        Assert.True( manager.GetCounterObjectGuid( B, Status.eOS_NotChanged, out counter ) );
        Assert.Equal( CounterB, counter );
        // A new object has no counterpart to report for this pass, so the lookup returns false.
        Assert.False( manager.GetCounterObjectGuid( NewOne, Status.eOS_New, out counter ) );
    }

    [Fact]
    public void OnePass_Rules()
    {
        Manager manager = new Manager();
        manager.Enable();
        Assert.True( manager.AddNewObject( A, CounterA, "Gerenda ö" ) );
        // A second add of the same GUID returns false and leaves the first counterpart and hash in
        // place.
        Assert.False( manager.AddNewObject( A, CounterB, "other" ) );
        manager.SetAllAsDeleted();

        // The held entry kept its first counterpart and hash; a non-ASCII edit is seen.
        Assert.Equal( Status.eOS_Modified, manager.GetStatus( A, "Gerenda ü" ) );
        // A second query for the same object in one pass gives Invalid even with its original
        // data.
        Assert.Equal( Status.eOS_Invalid, manager.GetStatus( A, "Gerenda ö" ) );
        Guid counter;
        manager.GetCounterObjectGuid( A, Status.eOS_Modified, out counter );
        Assert.Equal( CounterA, counter );

        // The next pass compares against the edited data.
        manager.SetAllAsDeleted();
        // The modified status stored the new hash, so the same data in the next pass counts as not
        // changed.
        Assert.Equal( Status.eOS_NotChanged, manager.GetStatus( A, "Gerenda ü" ) );
    }

    [Fact]
    public void GetObjectInGroups_GivesCounterpartsAndTotal()
    {
        Guid NewOne, CounterNew;
        Manager manager = SecondPass( out NewOne, out CounterNew );

        List<Guid> news, notModifieds, modifieds, deleteds;
        // The return value is the total across all four groups, and each list holds counterparts
        // rather than the object GUIDs.
        Assert.Equal( 4, manager.GetObjectInGroups( out news, out notModifieds, out modifieds, out deleteds ) );
        Assert.Equal( new[] { CounterNew }, news );
        Assert.Equal( new[] { CounterB }, notModifieds );
        Assert.Equal( new[] { CounterA }, modifieds );
        Assert.Equal( new[] { CounterC }, deleteds );
        Assert.Equal( 4, manager.GetObjectCount() );
    }

    [Fact]
    public void SaveToFileAndString_KeepTheRecord()
    {
        Manager manager = new Manager();
        manager.Enable();
        manager.Initialize( Model );
        manager.AddNewObject( A, CounterA, "a" );
        Assert.True( manager.SaveToFile() );

        // A freshly added object is saved with status 1; the single line is written without a
        // trailing line break, so SaveToString equals it exactly.
        string line = A + " " + CounterA + " " + Manager.CreateMD5( "a" ) + " 1";
        Assert.Equal( new[] { line }, File.ReadAllLines( Path.Combine( Folder, "model.dat" ) ) );
        Assert.Equal( line, manager.SaveToString() );

        Manager other = new Manager();
        other.Enable();
        // LoadFromString takes several lines split by line breaks; a status of 4 lets B be looked
        // up as not changed.
        other.LoadFromString( line + Environment.NewLine + B + " " + CounterB + " " + Manager.CreateMD5( "b" ) + " 4" );
        Assert.Equal( 2, other.GetObjectCount() );
        Guid counter;
        Assert.True( other.GetCounterObjectGuid( B, Status.eOS_NotChanged, out counter ) );
        Assert.Equal( CounterB, counter );
    }

    [Fact]
    public void RemoveDeletedObjects_DropsOnlyTheDeleted()
    {
        Guid NewOne, CounterNew;
        Manager manager = SecondPass( out NewOne, out CounterNew );
        manager.RemoveDeletedObjects();

        List<Guid> news, notModifieds, modifieds, deleteds;
        // Only C leaves the record, so the total drops from 4 to 3 and the other three groups are
        // kept.
        Assert.Equal( 3, manager.GetObjectInGroups( out news, out notModifieds, out modifieds, out deleteds ) );
        Assert.Empty( deleteds );
    }
}

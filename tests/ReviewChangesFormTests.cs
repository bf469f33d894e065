/*
 * Checks ReviewChangesForm on the record from ManagerTests.SecondPass, which holds one object in
 * each group. The form is shown non-modally so its buttons can be clicked from the test, and every
 * callback is recorded with its object list and delete flag. Button looks up controls by name
 * through nested containers, and indexing [0] throws if the name is absent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ChangeManagement;
using Xunit;

public class ReviewChangesFormTests : IDisposable
{
    private readonly Guid NewOne, CounterNew;
    private readonly Manager CM;
    private readonly ReviewChangesForm Form;
    private readonly List<Tuple<List<Guid>, bool>> Calls = new List<Tuple<List<Guid>, bool>>();

    public ReviewChangesFormTests()
    {
        CM = ManagerTests.SecondPass( out NewOne, out CounterNew );
        Form = new ReviewChangesForm( CM );
        // A copy of each passed list is stored, so the recorded calls keep the objects as they
        // were when raised.
        Form.Callback += ( objects, isDelete ) => Calls.Add( Tuple.Create( new List<Guid>( objects ), isDelete ) );
        Form.Show();
    }

    public void Dispose() => Form.Dispose();

    private Button Button( string name ) => (Button)Form.Controls.Find( name, true )[0];

    [Fact]
    public void Opening_ShowsEachGroupsCount()
    {
        Assert.Equal( "Review Changes", Form.Text );
        Assert.Equal( "Select Modified Objects(1)", Button( "button_Modified" ).Text );
        Assert.Equal( "Delete Objects To Be Deleted(1)", Button( "button_Delete" ).Text );

        // A loaded entry with no group (status 0) is untracked; empty groups disable their buttons.
        Manager untracked = new Manager();
        untracked.Enable();
        // Status 0 leaves the loaded entry in no group: the title warns with zero of one tracked,
        // and the empty new group disables its button.
        untracked.LoadFromString( NewOne + " " + CounterNew + " " + Manager.CreateMD5( "n" ) + " 0" );
        using (ReviewChangesForm form = new ReviewChangesForm( untracked ))
        {
            Assert.Equal( "Review Changes Warning Untracked Objects(0/1)", form.Text );
            Button newButton = (Button)form.Controls.Find( "button_New", true )[0];
            Assert.Equal( "Select Newly Created Objects(0)", newButton.Text );
            Assert.False( newButton.Enabled );
        }
    }

    [Fact]
    public void SelectButtons_RaiseCallbackWithTheirGroup()
    {
        Button( "button_New" ).PerformClick();
        Button( "button_Modified" ).PerformClick();
        Button( "button_NotChanged" ).PerformClick();
        Button( "button_Deleted" ).PerformClick();

        // Calls are recorded in click order, so each index matches one button above, and none of
        // them sets the delete flag.
        Assert.Equal( new[] { CounterNew }, Calls[0].Item1 );
        Assert.Equal( new[] { ManagerTests.CounterA }, Calls[1].Item1 );
        Assert.Equal( new[] { ManagerTests.CounterB }, Calls[2].Item1 );
        Assert.Equal( new[] { ManagerTests.CounterC }, Calls[3].Item1 );
        Assert.All( Calls, call => Assert.False( call.Item2 ) );
    }

    [Fact]
    public void Delete_RaisesCallbackThenDropsTheDeleted()
    {
        Button( "button_Delete" ).PerformClick();

        Assert.Equal( new[] { ManagerTests.CounterC }, Calls[0].Item1 );
        Assert.True( Calls[0].Item2 );
        // The callback fires with the flag set before the deleted entry is removed from the
        // manager, dropping the total from 4 to 3 and disabling both buttons that act on the now
        // empty group.
        Assert.Equal( 3, CM.GetObjectCount() );
        Assert.False( Button( "button_Deleted" ).Enabled );
        Assert.False( Button( "button_Delete" ).Enabled );
    }

    [Fact]
    public void AcceptAndClose_ClosesTheForm()
    {
        Button( "button_Accept" ).PerformClick();
        // The form was opened with Show, so closing it also disposes it.
        Assert.True( Form.IsDisposed );
    }
}

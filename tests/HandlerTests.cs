/*
 * xUnit tests that drive the admin, tourist, tour and booking handlers against a real SQLite file.
 * The base class rebuilds the database before every test. Its helpers sign up a tourist, add a
 * tour and read bookings through the EF context, so each test compares handler calls with what was
 * stored. Parallel runs are off because every test deletes and recreates the same Database1.db.
 */
using System;
using System.Data.Entity.Validation;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using MvcApplication2.Models;
using MvcApplication2.Models.interfaces;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh database made from src/Database1.sql and calls the handlers through their interfaces.
public abstract class FreshDatabase
{
    protected adminInterface admins = new adminHandeler();
    protected tourInterface tourists = new tourHandeler();
    protected ToursInterface tours = new ToursHandeler();
    protected bookingInterface bookings = new bookingHandeler();

    protected FreshDatabase()
    {
        // xUnit builds a new instance for each test, so this reset runs before every test.
        // File.Delete does nothing when the file is absent.
        File.Delete("Database1.db");
        using (var c = new SQLiteConnection("data source=Database1.db"))
        {
            c.Open();
            new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database1.sql")), c).ExecuteNonQuery();
        }
    }

    /// <summary>
    /// The Id is found through viewUsers, and Single fails the test if the username is missing or
    /// repeated. The gender default lets only the female sign-up pass it.
    /// </summary>
    protected int SignUp(string username, string gender = "male")
    {
        tourists.add(new tourist { fname = "F", lname = "L", cnic = "1", gender = gender, contact = "2", username = username, password = "pw" });
        return admins.viewUsers().Single(x => x.username == username).Id;
    }

    /// <summary>
    /// Finds the tour by location, so each location must be unique within a test.
    /// </summary>
    protected int AddTour(string location)
    {
        tours.add(new tour { head = "H", desc = "D", location = location });
        return tours.view().Single(x => x.location == location).Id;
    }

    protected static booking[] Bookings()
    {
        // The context is disposed before returning, and ordering by Id keeps the comparisons
        // stable.
        using (var db = new Database1Entities()) return db.bookings.OrderBy(x => x.Id).ToArray();
    }
}

public class AdminTests : FreshDatabase
{
    [Fact]
    public void AddViewAndLogin()
    {
        admins.add(new admin { username = "root", password = "pw" });
        var a = admins.view().Single();
        Assert.Equal("root", a.username);
        // The stored password must differ from the one given. login must return the Id on a match
        // and -1 for a wrong password or an unknown name.
        Assert.NotEqual("pw", a.password);
        Assert.Equal(a.Id, admins.login("root", "pw"));
        Assert.Equal(-1, admins.login("root", "wrong"));
        Assert.Equal(-1, admins.login("nobody", "pw"));
    }

    [Fact]
    public void DeleteByUsername()
    {
        admins.add(new admin { username = "a", password = "pw" });
        admins.add(new admin { username = "b", password = "pw" });
        // Deleting an unknown username must change nothing rather than throw.
        admins.delete("nobody");
        Assert.Equal(2, admins.view().Count);
        admins.delete("a");
        Assert.Equal("b", admins.view().Single().username);
    }

    [Fact]
    public void ChangePasswordOnlyWhenOldMatches()
    {
        admins.add(new admin { username = "root", password = "old" });
        int id = admins.view().Single().Id;
        // A wrong old password must leave the stored password unchanged.
        admins.change("wrong", "new", id);
        Assert.Equal(id, admins.login("root", "old"));
        admins.change("old", "new", id);
        Assert.Equal(id, admins.login("root", "new"));
        Assert.Equal(-1, admins.login("root", "old"));
    }

    [Fact]
    public void ViewUsersAndDashboardCounts()
    {
        SignUp("ali");
        SignUp("omar");
        SignUp("sara", "female");
        // Only sara logs in, so active is 1, total is 3, and male is 2 (ali and omar).
        tourists.login("sara", "pw");
        Assert.Equal(new[] { "ali", "omar", "sara" }, admins.viewUsers().Select(x => x.username));
        Assert.Equal(1, admins.active);
        Assert.Equal(3, admins.total);
        Assert.Equal(2, admins.male);
    }
}

public class TouristTests : FreshDatabase
{
    [Fact]
    public void SignUpLoginAndSignOut()
    {
        int id = SignUp("ali");
        Assert.Equal(-1, tourists.login("ali", "wrong"));
        Assert.Equal(-1, tourists.login("nobody", "pw"));
        // A new sign-up has a null status until its first login. Login sets "active" and signout
        // sets "inactive".
        Assert.Null(admins.viewUsers().Single().status);
        Assert.NotEqual("pw", admins.viewUsers().Single().password);
        Assert.Equal(id, tourists.login("ali", "pw"));
        Assert.Equal("active", admins.viewUsers().Single().status);
        tourists.signout(id);
        Assert.Equal("inactive", admins.viewUsers().Single().status);
    }

    [Fact]
    public void SignUpEnforcesRequiredFields()
    {
        // Leaving out fname must fail validation with exactly one "Enter Fname" error and store no
        // tourist.
        var e = Assert.Throws<DbEntityValidationException>(() => tourists.add(new tourist { lname = "L", cnic = "1", gender = "male", contact = "2", username = "ali", password = "pw" }));
        Assert.Equal("Enter Fname", e.EntityValidationErrors.Single().ValidationErrors.Single().ErrorMessage);
        Assert.Empty(admins.viewUsers());
    }

    [Fact]
    public void DeleteRemovesTheTouristAndTheirBookings()
    {
        int ali = SignUp("ali"), sara = SignUp("sara"), tour = AddTour("Hunza");
        bookings.add(new booking { tourId = tour, touristId = ali, date = DateTime.Now });
        bookings.add(new booking { tourId = tour, touristId = sara, date = DateTime.Now });
        tourists.delete("nobody");
        Assert.Equal(2, Bookings().Length);
        // Deleting ali must also remove his booking and leave sara's.
        tourists.delete("ali");
        Assert.Equal("sara", admins.viewUsers().Single().username);
        Assert.Equal(sara, Bookings().Single().touristId);
    }

    [Theory, InlineData(false), InlineData(true)]
    public void CancelRemovesOnlyThatTouristsFutureBookingsOfThatTour(bool viaCatalogue)
    {
        // The same checks run against both handlers' cancel, each taking a location and a tourist
        // Id.
        Action<string, int> cancel = viaCatalogue ? new ToursHandeler().cancel : tourists.cancel;
        int ali = SignUp("ali"), sara = SignUp("sara"), hunza = AddTour("Hunza"), swat = AddTour("Swat");
        // This is the only booking to match Hunza, ali and a future date. Each kept booking
        // differs from it in exactly one of the three.
        bookings.add(new booking { tourId = hunza, touristId = ali, date = DateTime.Now.AddDays(2) });
        var kept = new[]
        {
            new booking { tourId = hunza, touristId = ali, date = DateTime.Now.AddDays(-2) },
            new booking { tourId = hunza, touristId = sara, date = DateTime.Now.AddDays(2) },
            new booking { tourId = swat, touristId = ali, date = DateTime.Now.AddDays(2) },
        };
        foreach (var b in kept) bookings.add(b);
        // An unknown location must remove nothing, so all 4 bookings remain.
        cancel("Nowhere", ali);
        Assert.Equal(4, Bookings().Length);
        cancel("Hunza", ali);
        // Relies on add filling in each booking's Id, so the remaining Ids must equal the kept
        // ones in order.
        Assert.Equal(kept.Select(x => x.Id), Bookings().Select(x => x.Id));
    }
}

public class TourTests : FreshDatabase
{
    [Fact]
    public void AddViewUpdateAndDelete()
    {
        int hunza = AddTour("Hunza"), swat = AddTour("Swat");
        // update must change head and desc but keep the stored location, so "ignored" is never
        // saved.
        tours.update(new tour { Id = hunza, head = "New head", desc = "New desc", location = "ignored" });
        var t = tours.view().Single(x => x.Id == hunza);
        Assert.Equal(("New head", "New desc", "Hunza"), (t.head, t.desc, t.location));
        // Deleting an Id that does not exist must leave both tours.
        tours.delete(999);
        Assert.Equal(2, tours.view().Count);
        tours.delete(hunza);
        Assert.Equal(swat, tours.view().Single().Id);
    }

    [Fact]
    public void AddEnforcesRequiredFields()
    {
        // A missing location must fail with one "Enter Location" error and save no tour.
        var e = Assert.Throws<DbEntityValidationException>(() => tours.add(new tour { head = "H", desc = "D" }));
        Assert.Equal("Enter Location", e.EntityValidationErrors.Single().ValidationErrors.Single().ErrorMessage);
        Assert.Empty(tours.view());
    }

    [Fact]
    public void BookATour()
    {
        int ali = SignUp("ali"), tour = AddTour("Hunza");
        // A fixed whole-second date lets the value read back be compared exactly.
        var date = new DateTime(2030, 5, 1, 9, 30, 0);
        bookings.add(new booking { tourId = tour, touristId = ali, date = date });
        var b = Bookings().Single();
        Assert.Equal((tour, ali, date), (b.tourId, b.touristId, b.date));
    }
}

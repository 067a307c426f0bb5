/*
 * Runs one pass over the handlers through their interfaces. It creates an admin and a tourist and
 * logs each in, then adds a tour and books it for the tourist a week ahead. Finally it fills a
 * myModel with the tour list and the admin handler's active, total and male counts, and prints
 * them.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using MvcApplication2.Models;
using MvcApplication2.Models.interfaces;
using MvcApplication2.Models.modelview_classes;

// Starts the library as the web app would: creates the database from the schema when it is missing,
// then calls the handlers through their interfaces.
if (!File.Exists("Database1.db"))
{
    using (var c = new SQLiteConnection("data source=Database1.db"))
    {
        c.Open();
        // The schema script runs as a single command and is read from the build output folder,
        // while the .db file is created in the working directory.
        new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database1.sql")), c).ExecuteNonQuery();
    }
}

adminInterface admins = new adminHandeler();
admins.add(new admin { username = "admin", password = "secret" });
Console.WriteLine("admin id: " + admins.login("admin", "secret"));

tourInterface tourists = new tourHandeler();
tourists.add(new tourist { fname = "Ali", lname = "Khan", cnic = "35202-1234567-1", gender = "male", contact = "0300-1234567", username = "ali", password = "pass" });
// The Id that login returns becomes the booking's touristId, so a failed login would pass its
// return value straight into the booking.
int touristId = tourists.login("ali", "pass");
Console.WriteLine("tourist id: " + touristId);

ToursInterface tours = new ToursHandeler();
tours.add(new tour { head = "Hunza Valley", desc = "Five days in the north", location = "Hunza" });
bookingInterface bookings = new bookingHandeler();
// The tour used is the last one view returns, taken to be the tour just added.
bookings.add(new booking { tourId = tours.view().Last().Id, touristId = touristId, date = DateTime.Now.AddDays(7) });

var dashboard = new myModel { list = tours.view(), active = admins.active, total = admins.total, male = admins.male };
foreach (var t in dashboard.list)
    Console.WriteLine("tour " + t.Id + ": " + t.head + " (" + t.location + ")");
Console.WriteLine("active: " + dashboard.active + ", total: " + dashboard.total + ", male: " + dashboard.male);

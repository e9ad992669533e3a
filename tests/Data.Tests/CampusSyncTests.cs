/*
 * Checks that the campus view models fetch their lists from the test server and store them in Db.
 * The assertions cover counts, order, coordinates, downloaded image bytes and cross-references.
 * Some tests sync buildings, classrooms or schedules first. This lets the later view models, such
 * as the point-of-interest merge, draw on those rows. GetAllCurrentItems reads back everything
 * stored, while the location queries return only one location's rows.
 */
using System.Linq;
using System.Threading.Tasks;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Xunit;

namespace Data.Tests
{
    public class CampusSyncTests : DataTest
    {
        public CampusSyncTests(ServerFixture fixture) : base(fixture) { }

        [Fact]
        public async Task Locations()
        {
            var rows = await new LocationViewModel(Db).GetAllIncrementalItemsAsync();
            // Locations come back in this order, with Belvoir first.
            Assert.Equal(new[] { Belvoir, "Huntsville, AL" }, rows.Select(l => l.Name));
            Assert.Equal(17.2, rows[0].ZoomInDistance);
            // StatusURL is built on Server.Root; the operating status test below fetches from such
            // a URL.
            Assert.Equal(Server.Root + "/locations/capital-northeast/_api/web/lists/getbytitle('locationdetails')/Items", rows[0].StatusURL);
        }

        [Fact]
        public async Task BuildingsWithOverlayImages()
        {
            var rows = await new BuildingViewModel(Db).GetAllIncrementalItemsAsync();
            Assert.Equal(3, rows.Count);
            // Each overlay starts with 0x89, the first byte of the PNG file signature, so actual
            // image data was downloaded rather than left empty.
            Assert.All(rows, b => Assert.Equal(0x89, b.OverlayImageByte[0]));
        }

        [Fact]
        public async Task ClassroomsSchedulesContactsAndGatesByLocation()
        {
            await new BuildingViewModel(Db).GetAllIncrementalItemsAsync();
            var rooms = await new ClassroomViewModel(Db).GetAllIncrementalItemsByLocationAsync(Belvoir);
            var courses = await new ScheduleViewModel(Db).GetAllIncrementalItemsByLocationAsync(Belvoir);
            var contacts = await new ContactInformationViewModel(Db).GetAllIncrementalItemsByLocationAsync(Belvoir);
            var gates = await new GateInfoViewModel(Db).GetAllIncrementalItemsByLocationAsync(Belvoir);

            Assert.Equal(new[] { "Room 101", "Room 205" }, rooms.Select(r => r.Name));
            Assert.Equal(38.6912, rooms[0].Latitude);
            Assert.Equal(2, courses.Count);
            Assert.Equal(new[] { "Front Desk", "Registrar" }, contacts.Select(c => c.Title));
            Assert.Equal(new[] { "Pence Gate", "Tulley Gate" }, gates.Select(g => g.Title));
            // The Belvoir query returned 2 rooms, but 3 are stored, so the stored table also holds
            // rooms of other locations.
            Assert.Equal(3, new ClassroomViewModel(Db).GetAllCurrentItems().Count);
        }

        [Fact]
        public async Task PoiMergesPointsCoursesAndClassrooms()
        {
            // Locations, buildings, classrooms and schedules are synced before the POI merge.
            await new LocationViewModel(Db).GetAllIncrementalItemsAsync();
            await new BuildingViewModel(Db).GetAllIncrementalItemsAsync();
            await new ClassroomViewModel(Db).GetAllIncrementalItemsByLocationAsync(Belvoir);
            await new ScheduleViewModel(Db).GetAllIncrementalItemsByLocationAsync(Belvoir);

            var rows = await new POIViewModel(Db).GetAllIncrementalItemsAsync(Belvoir);

            // The call for Belvoir returns 2 rows of each type, 6 in all, while 9 are stored
            // afterwards.
            Assert.Equal(new[] { 2, 2, 2 }, new[] { Constants.POIOthers, Constants.POICourses, Constants.POIClassrooms }.Select(t => rows.Count(p => p.POIType == t)));
            Assert.Equal(9, new POIViewModel(Db).GetAllCurrentItems().Count);
            // The classroom POI carries the latitude of the classroom row of the same name.
            Assert.Equal(38.6912, rows.First(p => p.Title == "Room 101").Latitude);
        }

        [Fact]
        public async Task GatewaysByName()
        {
            // GatewayViewModel is disposable, so it is used in a using block.
            using (var vm = new GatewayViewModel(Db))
            {
                Assert.Equal(2, (await vm.GetAllIncrementalItemsAsync()).Count);
                // After the sync, a gateway can be looked up by its name.
                Assert.Equal(34.729, vm.GetGatewayByName("Gate 9").Latitude);
            }
        }

        [Fact]
        public async Task OperatingStatusOfLocationAndSystems()
        {
            var locations = await new LocationViewModel(Db).GetAllIncrementalItemsAsync();

            // The second location, Huntsville, supplies the status URL.
            var rows = await new OperatingStatusViewModel(Db).GetAllIncrementalItemsAsync(locations[1].StatusURL, true);

            var location = rows.Single(s => s.OSGroup == "Location Status");
            // The location row's ID, title and status are checked together as one tuple.
            Assert.Equal((1002, "Huntsville, AL", "Closed - Weather"), (location.ID, location.Title, location.LocationStatus));
            // The system rows are ordered by ID, so the assertion does not depend on the order the
            // server returns them in.
            Assert.Equal(new[] { "Online", "Degraded" }, rows.Where(s => s.OSGroup == "System Operating Status").OrderBy(s => s.ID).Select(s => s.SystemStatus));
        }
    }
}

/*
 * Tests Service1's add, list, rename and delete operations. xUnit builds a new instance for each
 * test, so the constructor runs before every test and seeds rows 1 Ann and 2 Bob after deleting
 * datagr.db.
 */
using System.IO;
using Xunit;

namespace wsqlcon
{
    public class Service1Tests
    {
        Service1 service = new Service1();

        // A fresh datagr.db holding rows 1 Ann and 2 Bob.
        public Service1Tests()
        {
            // File.Delete does nothing when the file is absent, so the first run needs no existing
            // database.
            File.Delete("datagr.db");
            service.opi(new usersinfo { id = 1, name = "Ann" });
            service.opi(new usersinfo { id = 2, name = "Bob" });
        }

        [Fact]
        public void opi_adds_a_row()
        {
            Assert.Equal(1, service.opi(new usersinfo { id = 3, name = "Cy" }));
            // Reusing id 1 must throw, and the list below shows the failed insert added no row.
            Assert.ThrowsAny<System.Exception>(() => service.opi(new usersinfo { id = 1 }));
            Assert.Equal(new[] { "1", "2", "3" }, service.getids());
        }

        [Fact]
        public void getids_and_getusers_list_every_row_in_order()
        {
            Assert.Equal(new[] { "1", "2" }, service.getids());
            Assert.Equal(new[] { "Ann", "Bob" }, service.getusers());
        }

        [Fact]
        public void opu_renames_the_row_of_an_id_and_returns_0_for_an_absent_id()
        {
            Assert.Equal(1, service.opu(new usersinfo { id = 2, name = "Cy" }));
            Assert.Equal(0, service.opu(new usersinfo { id = 3, name = "Dee" }));
            Assert.Equal(new[] { "Ann", "Cy" }, service.getusers());
        }

        [Fact]
        public void opd_deletes_the_row_of_an_id_by_its_id_alone_and_returns_0_for_an_absent_id()
        {
            Assert.Equal(1, service.opd(new usersinfo { id = 1, name = "Bob" }));
            // The first delete already removed id 1, so this one affects no row and returns 0.
            Assert.Equal(0, service.opd(new usersinfo { id = 1 }));
            Assert.Equal(new[] { "Bob" }, service.getusers());
        }
    }
}

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240501135711_StateEntity")]
    public partial class StateEntity : Migration
    {
        /// <summary>
        /// The attribute's timestamp id, not this constructor, sets this migration's order; the
        /// constructor holds no logic.
        /// </summary>
        public StateEntity()
        {
        }
    }
}

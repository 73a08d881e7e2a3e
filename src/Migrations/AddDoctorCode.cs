#nullable disable
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240922084939_AddDoctorCode")]
    public partial class AddDoctorCode : Migration
    {
    }
}

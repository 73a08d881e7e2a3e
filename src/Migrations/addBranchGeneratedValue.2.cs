#pragma warning disable CA1861
#pragma warning disable IDE1006
#pragma warning disable IDE0300

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240114121123_addBranchGeneratedValue")]
    public partial class addBranchGeneratedValue : Migration
    {
    }
}

#nullable disable

using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240813125640_RemoveCoverageAndDiscountPercentage")]
    public partial class RemoveCoverageAndDiscountPercentage : Migration
    {
    }
}

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240227141932_Edit_ContactInfo")]
    public partial class EditContactInfo : Migration
    {
    }
}

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20250427131131_InsuranceProviderCodeSequence")]
    /// <inheritdoc />
    public partial class InsuranceProviderCodeSequence : Migration
    {
    }
}

using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations;

[DbContext(typeof(adminpanelDbContext))]
[Migration("20230430083011_Initial")]
public partial class Initial : Migration
{
}

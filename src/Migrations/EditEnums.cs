using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

[DbContext(typeof(adminpanelDbContext))]
[Migration("20240901093205_EditEnums")]
public partial class EditEnums : Migration
{
}

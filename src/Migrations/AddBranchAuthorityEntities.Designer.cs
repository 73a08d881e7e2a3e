#pragma warning disable 219, 612, 618
#nullable disable

using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations;

[DbContext(typeof(adminpanelDbContext))]
[Migration("20241020102719_AddBranchAuthorityEntities")]
public partial class AddBranchAuthorityEntities : Migration
{
}

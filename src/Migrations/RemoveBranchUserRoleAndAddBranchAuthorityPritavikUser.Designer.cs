using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20241027114344_RemoveBranchUserRoleAndAddBranchAuthorityPritavikUser")]
    public partial class RemoveBranchUserRoleAndAddBranchAuthorityPritavikUser : Migration
    {
    }
}

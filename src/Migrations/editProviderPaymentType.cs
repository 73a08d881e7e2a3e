/*
 * EF Core migration whose upgrade step rewrites stored insurance provider payment types with raw
 * SQL, while its rollback step does nothing.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]

    [Migration("20250812081206_editProviderPaymentType")]
    public partial class editProviderPaymentType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows with PaymentType 0 become 1 and all other rows are left alone, so running it
            // again changes nothing more; the quoted identifiers keep the mixed-case names exact.
            migrationBuilder.Sql(@"
                UPDATE public.""AdminPanelInsuranceProvider"" 
                SET 
                    ""PaymentType"" = 1
                WHERE ""PaymentType"" = 0;
            ");
        }

        /// <summary>
        /// Empty, so a rollback keeps the value 1 in rows this migration changed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}

/*
 * Declares a partial Entity Framework Core migration class with a parameterless constructor that
 * does nothing.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

public partial class CodeTenantUniqueIndexes : Migration
{
    public CodeTenantUniqueIndexes()
    {
    }
}

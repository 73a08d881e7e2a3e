using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class removeDoctorPortalAccess : Migration
    {
    }
}

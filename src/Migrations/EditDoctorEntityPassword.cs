using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    public partial class EditDoctorEntityPassword : Migration
    {
    }
}

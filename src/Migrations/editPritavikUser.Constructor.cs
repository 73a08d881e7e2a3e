/*
 * Gives part of an Entity Framework Core migration class an empty public parameterless
 * constructor.
 */
using AbpExt.TenantIdentityClientConfig.EntityFrameworkCore;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

public partial class editPritavikUser : Migration
{
    /// <summary>
    /// Entity Framework Core creates migrations by reflection and needs a public parameterless
    /// constructor; this one sets no state.
    /// </summary>
    public editPritavikUser()
    {
    }
}

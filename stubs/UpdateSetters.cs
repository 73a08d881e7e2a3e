// Shared by the EFCore.BulkExtensions and batch-update stand-ins: turns (member, value) pairs into
// the setters of EF Core's ExecuteUpdate.
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Query;

namespace EFCore.BulkExtensions;

internal static class UpdateSetters
{
    public static Action<UpdateSettersBuilder<T>> Build<T>(IReadOnlyList<(LambdaExpression Member, LambdaExpression Value)> setters)
    {
        var setProperty = typeof(UpdateSettersBuilder<T>).GetMethods().Single(m =>
            m.Name == nameof(UpdateSettersBuilder<T>.SetProperty) && m.IsGenericMethodDefinition &&
            m.GetParameters()[1].ParameterType.IsGenericType &&
            m.GetParameters()[1].ParameterType.GetGenericTypeDefinition() == typeof(Expression<>));

        return builder =>
        {
            foreach (var (member, value) in setters)
            {
                setProperty.MakeGenericMethod(member.ReturnType).Invoke(builder, [member, value]);
            }
        };
    }

    /// <summary>A typed pair: the member reached by memberPath from the row, and the value to give it.</summary>
    public static (LambdaExpression, LambdaExpression) Pair(ParameterExpression row, Expression memberPath, Expression value)
    {
        var funcType = typeof(Func<,>).MakeGenericType(row.Type, memberPath.Type);
        if (value.Type != memberPath.Type)
        {
            value = Expression.Convert(value, memberPath.Type);
        }

        return (Expression.Lambda(funcType, memberPath, row), Expression.Lambda(funcType, value, row));
    }

    /// <summary>
    /// One setter for every column of the row that the instance holds: the entity's own properties
    /// but its key, its complex properties as a whole, and the leaves of the owned references that
    /// share its table. Values become parameters. Owned collections live in tables of their own and
    /// are left alone.
    /// </summary>
    public static void AddColumnsOf(IEntityType entityType, object? instance, ParameterExpression row, Expression path,
        List<(LambdaExpression, LambdaExpression)> setters)
    {
        foreach (var property in entityType.GetProperties().Where(p => p.PropertyInfo != null && !p.IsPrimaryKey()))
        {
            setters.Add(Pair(row, Expression.Property(path, property.PropertyInfo!),
                Parameter(property.ClrType, instance == null ? null : property.PropertyInfo!.GetValue(instance))));
        }

        foreach (var complex in entityType.GetComplexProperties().Where(p => p.PropertyInfo != null))
        {
            setters.Add(Pair(row, Expression.Property(path, complex.PropertyInfo!),
                Parameter(complex.ClrType, instance == null ? null : complex.PropertyInfo!.GetValue(instance))));
        }

        foreach (var navigation in entityType.GetNavigations().Where(n =>
                     !n.IsCollection && n.ForeignKey.IsOwnership && !n.IsOnDependent && n.PropertyInfo != null &&
                     n.TargetEntityType.GetTableName() == entityType.GetTableName()))
        {
            AddColumnsOf(navigation.TargetEntityType, instance == null ? null : navigation.PropertyInfo!.GetValue(instance),
                row, Expression.Property(path, navigation.PropertyInfo!), setters);
        }
    }

    private static Expression Parameter(Type type, object? value)
    {
        var box = Activator.CreateInstance(typeof(StrongBox<>).MakeGenericType(type), value)!;
        return Expression.Field(Expression.Constant(box), nameof(StrongBox<object>.Value));
    }
}

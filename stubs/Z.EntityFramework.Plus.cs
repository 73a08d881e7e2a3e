// Stand-in for the batch-update library whose IQueryable<T>.UpdateAsync(x => new T { ... })
// PatientRepository calls (not served here). It turns the member-init into EF Core ExecuteUpdate
// setters, one for every assigned leaf member, so owned values are written column by column.
using System.Linq.Expressions;
using EFCore.BulkExtensions;
using Microsoft.EntityFrameworkCore;

namespace Z.EntityFramework.Plus;

public static class BatchUpdateExtensions
{
    /// <summary>Runs one UPDATE over the rows of the query and returns how many rows it changed.</summary>
    public static Task<int> UpdateAsync<T>(this IQueryable<T> query, Expression<Func<T, T>> updateFactory,
        CancellationToken cancellationToken = default) where T : class
    {
        if (updateFactory.Body is not MemberInitExpression memberInit)
        {
            throw new NotSupportedException("UpdateAsync expects an expression of the form x => new T { ... }.");
        }

        var row = updateFactory.Parameters[0];
        var setters = new List<(LambdaExpression, LambdaExpression)>();
        AddAssignments(memberInit, row, row, setters);
        return query.ExecuteUpdateAsync(UpdateSetters.Build<T>(setters), cancellationToken);
    }

    private static void AddAssignments(MemberInitExpression memberInit, ParameterExpression row, Expression path,
        List<(LambdaExpression, LambdaExpression)> setters)
    {
        foreach (var assignment in memberInit.Bindings.Cast<MemberAssignment>())
        {
            var member = Expression.MakeMemberAccess(path, assignment.Member);
            if (assignment.Expression is MemberInitExpression nested)
            {
                AddAssignments(nested, row, member, setters);
            }
            else
            {
                setters.Add(UpdateSetters.Pair(row, member, assignment.Expression));
            }
        }
    }
}

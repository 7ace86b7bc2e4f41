/*
 * Holds one join of a generated query: the joined table, its parent, alias, ON clause text, and
 * whether it is written as a LEFT or INNER join. It can also be a join on a temp-table query
 * instead of a table.
 */
namespace PelneRex.Resonance.QueryGenerator
{
    using PelneRex.Resonance.DatabaseObjects;
    using System;

    public class ActiveJoin
    {
        /// <summary>
        /// This ID is assigned on construction and is used to look up this join in collections.
        /// </summary>
        public Guid JoinID { get; private init; } = System.Guid.NewGuid();

        public DatabaseTable Table { get; set; }
        public DatabaseTable Parent { get; set; }
        public string Alias { get; set; }
        public string JoinQuery { get; set; }
        public DatabaseObjects.TableJoin.TableJoinSimple Join { get; set; }
        public bool ApplyAsOuterJoin { get; set; }

        public bool IsTempTableJoin { get; set; }
        public string? TempTableQuery { get; set; }

        /// <summary>
        /// Shallow copy that shares the Table, Parent and Join objects with the source. JoinID is
        /// copied as well, so GetActiveJoinByID finds the clone by the original's ID.
        /// </summary>
        public ActiveJoin Clone()
        {
            return new ActiveJoin
            {
                Alias = this.Alias,
                ApplyAsOuterJoin = this.ApplyAsOuterJoin,
                IsTempTableJoin = this.IsTempTableJoin,
                Join = this.Join,
                JoinID = this.JoinID,
                JoinQuery = this.JoinQuery,
                Parent = this.Parent,
                Table = this.Table,
                TempTableQuery = this.TempTableQuery
            };
        }
    }
}

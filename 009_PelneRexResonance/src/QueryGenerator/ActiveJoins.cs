/*
 * Collects the joins of one query around a top table and alias, and turns them into SQL text. Add
 * refuses a second join whose TableJoinSimple has the same Name, and the lookups match by join
 * name, table name or JoinID. GetFullJoinQuery starts at a parent table, has SetJoinOrder walk the
 * joins outward from it table by table, then writes each one as an INNER or LEFT JOIN and appends
 * the select temp-table joins last. GetFromQuery and GetJoinQuery instead give a comma list of
 * tables and an AND list of conditions. Exceptions inside the try blocks are logged through
 * LoggerHelper and rethrown.
 */
namespace PelneRex.Resonance.QueryGenerator
{
    using PelneRex.Resonance.DataSampler;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.DatabaseObjects.TableJoin;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public class ActiveJoins : IEnumerable<ActiveJoin>
    {
        /// <summary>
        /// Keeps insertion order, which enumeration, GetFromQuery and GetJoinQuery follow and which
        /// decides the first match in the lookups.
        /// </summary>
        private readonly List<ActiveJoin> _activeJoins;

        public ActiveJoins(DatabaseTable topTable, string topAlias)
        {
            this._activeJoins = [];
            this.TopTable = topTable;
            Alias = topAlias;
            SelectTempTables = [];
            JoinOverrides = [];
        }

        public DatabaseTable TopTable { get; }
        public string Alias { get;  }
        public bool UseJoinSubQuery { get; set; }
        public List<PelneRex.Resonance.DataSampler.SamplerJoinOverride> JoinOverrides { get; set; }

        public List<SelectTempTable> SelectTempTables { get; set; }

        /// <summary>
        /// Each join is cloned, but the SelectTempTables and JoinOverrides lists are the same list
        /// objects as in the source, so adding to either list shows up in both. Null entries are
        /// skipped.
        /// </summary>
        public ActiveJoins Clone()
        {
            var cloned = new ActiveJoins(this.TopTable, this.Alias)
            {
                SelectTempTables = this.SelectTempTables,
                JoinOverrides = this.JoinOverrides
            };
            foreach (var join in this._activeJoins)
            {
                if (join != null)
                {
                    cloned.Add(join.Clone());
                }
            }
            return cloned;
        }

        /// <summary>
        /// The duplicate check runs only when Join is set, so several joins with a null Join can be
        /// added.
        /// </summary>
        public void Add(ActiveJoin aj)
        {
            if (aj.Join != null)
            {
                if (this.Exists(aj.Join))
                {
                    throw QueryComponentException.ActiveJoinAlreadyExists();
                }
            }
            this._activeJoins.Add(aj);
        }

        /// <summary>
        /// Compares by TableName only (case-sensitive), so a different DatabaseTable object with
        /// the same name counts as the top table; a null on either side gives false.
        /// </summary>
        public bool isTopTable(DatabaseTable? table)
        {
            if (this.TopTable == null || table == null)
                return false;

            return table.TableName == this.TopTable.TableName;
        }

        public string TopTableAlias => this.Alias;

        public bool Exists(TableJoinSimple tjs)
        {
            try
            {
                if (!this._activeJoins.Where(actjoin => actjoin.Join != null && actjoin.Join.Name == tjs.Name).Any())
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public ActiveJoin? GetActiveJoinByID(Guid id)
        {
            try
            {
                return this._activeJoins.Where(actjoin => actjoin.JoinID == id).FirstOrDefault();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// When no join has the same Name, this returns a new empty ActiveJoin rather than null.
        /// That join has a fresh JoinID and null Table and Parent.
        /// </summary>
        public ActiveJoin GetActiveJoinByJoin(TableJoinSimple Join)
        {
            try
            {
                var aj = this._activeJoins.Where(actjoin => actjoin.Join != null && actjoin.Join.Name == Join.Name).FirstOrDefault();
                if (aj == null)
                {
                    return new ActiveJoin();
                }
                return aj;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public bool HasTempTableJoins
        {
            get
            {
                return this._activeJoins.Where(aJoin => aJoin.IsTempTableJoin).Any();
            }
        }

        public string GetFullJoinQuery(IQueryGenerator queryGenerator, DatabaseTable parentTable, string parentAlias)
        {
            return this.GetFullJoinQuery(queryGenerator, parentTable, parentAlias, false);
        }

        /// <summary>
        /// The FROM part is the parent's full name followed by its alias, or the name alone when
        /// the generator disallows aliases. Only this first table goes through
        /// GetQueryString_NoLock.
        /// </summary>
        public string GetFullJoinQuery(IQueryGenerator queryGenerator, DatabaseTable parentTable, string parentAlias, bool applyNoLock)
        {
            var initialPart = string.Format("{0} {1}", parentTable.FullDBName(queryGenerator), parentAlias);
            if (!queryGenerator.AllowDatabaseObjectsAlias)
            {
                initialPart = parentTable.FullDBName(queryGenerator);
            }
            if (applyNoLock)
            {
                initialPart = queryGenerator.GetQueryString_NoLock(initialPart);
            }
            StringBuilder fullQuery = new StringBuilder(initialPart);
            //First need to calculate order of joins.  Because LEFT JOINs need to happen after their parent.
            //Also need to be sure that once you leave a path, you never return.  For instance:  a table could be joined on multiple tables.  Let's say ORGANIZATION is joined to PERSON and ACT was joined to PERSON as well.  In this scenario
            //if your URL path looked like this: EVTOPPERSJOIN!EVENT_ID;;PEOPLE.ORGANIZATION.ORGANIZATION!ORG_ID;;PEOPLE.ACTIVITIES_ABSTRACT.ACT!ACT_ID
            //you wouldn't be able to say ORGANIZATION is a LEFT JOIN because the next step is away from it.  If you hit the ORGANIZATION then had it jump into ACT through PERSON it would look like this:
            //
            //FROM Event e
            //LEFT JOIN Activity act ON act.EventId=e.EventId
            //LEFT JOIN Person p ON p.PersonId=act.PersonId
            //LEFT JOIN Organization o ON o.OrganizationId=p.OrganizationId
            //
            //As you can see, this would throw NULL values now, causing errors.  So from now on, when a path changes, that section needs to be applied as an INNER JOIN.
            List<DatabaseTable> tablesComplete = new List<DatabaseTable>();
            // tablesComplete records tables whose child joins have already been placed, so the
            // recursion in SetJoinOrder never expands a table twice.
            List<ActiveJoin> joinsInCorrectOrder = new List<ActiveJoin>();
            this.SetJoinOrder(tablesComplete, parentTable, joinsInCorrectOrder);

            foreach (var join in joinsInCorrectOrder)
            {
                // For example, a join with ApplyAsOuterJoin set is written as " LEFT JOIN <table>
                // <alias> ON <JoinQuery>".
                string JoinType = "INNER";
                if (join.ApplyAsOuterJoin)
                    JoinType = "LEFT";

                string joinTableName = String.Empty;
                if (join.IsTempTableJoin)
                {
                    // For temp-table joins the stored query text stands in the table name's place.
                    joinTableName = join.TempTableQuery!;
                }
                else
                {
                    joinTableName = join.Table.FullDBName(queryGenerator);
                }

                // A join whose table has the same name as its parent is left out of the text,
                // unless it is a temp-table join; SetJoinOrder applies the same test.
                if (join.IsTempTableJoin || join.Table.TableName != join.Parent.TableName)
                {
                    fullQuery.Append(
                        UseJoinSubQuery ? String.Format(" {3} JOIN {0} {1} ON {2}", queryGenerator.GetQueryString_JoinSubQuery(joinTableName), join.Alias, join.JoinQuery, JoinType) :
                            String.Format(" {3} JOIN {0} {1} ON {2}", joinTableName, join.Alias, join.JoinQuery, JoinType));
                }
            }
            // Select temp-table joins come after all ordered joins, and their text is appended
            // unchanged, with no separator added.
            foreach (var selectJoin in this.SelectTempTables)
            {
                fullQuery.Append(selectJoin.JoinQuery);
            }
            return fullQuery.ToString();
        }

        /// <summary>
        /// Depth-first walk. It marks parentTable complete, places every join whose Parent name
        /// matches it (case-insensitively), then recurses into each newly reached table. The order
        /// in which joins end up in the list is the order GetFullJoinQuery writes them.
        /// </summary>
        private void SetJoinOrder(List<DatabaseTable> tablesComplete, DatabaseTable parentTable, List<ActiveJoin> joins)
        {
            try
            {
                tablesComplete.Add(parentTable);
                var list = this.Where(aj => !String.IsNullOrEmpty(aj.Parent.TableName) && aj.Parent.TableName.Equals(parentTable.TableName, StringComparison.InvariantCultureIgnoreCase)).ToList();
                List<DatabaseTable> tablesToAdd = new List<DatabaseTable>();
                foreach (var aj in list)
                {
                    if (aj.IsTempTableJoin || aj.Table.TableName != aj.Parent.TableName)
                    {
                        // If a join already placed hangs off this join's table, this join goes in
                        // front of it so its table is joined before it is referenced. For example,
                        // with joins = [Person→Organization], placing Event→Person finds index 0
                        // and gives [Event→Person, Person→Organization].
                        int foundIndex = -1;   //The join needs to be inserted INFRONT of the join that contains it's parent. But the join needs to be added if its parent doesn't exist.
                        if (!aj.IsTempTableJoin)
                        {
                            var thisTablesJoin = joins.Where(jn => jn.Parent.TableName == aj.Table.TableName).FirstOrDefault();
                            if (thisTablesJoin != null)
                            {
                                foundIndex = joins.IndexOf(thisTablesJoin);
                                var parentsJoin = joins.Where(jn => jn.Table.TableName == aj.Parent.TableName).FirstOrDefault();
                                // If the join that brings in this join's parent sits at or after
                                // that index, inserting would put this join before its own parent,
                                // so it is appended instead.
                                if (parentsJoin != null && joins.IndexOf(parentsJoin) >= foundIndex)
                                {
                                    foundIndex = -1;    //Bad join, needs to be added, this query is circular for some reason.
                                }
                            }
                        }

                        if (foundIndex == -1)
                        {
                            joins.Add(aj);
                        }
                        else
                        {
                            joins.Insert(foundIndex, aj);
                        }
                        // Temp-table joins add no table to walk further from.
                        if (!aj.IsTempTableJoin)
                        {
                            if (!tablesComplete.Where(tbl => tbl.TableName == aj.Table.TableName).Any())
                            {
                                tablesToAdd.Add(aj.Table);
                            }
                        }
                    }
                }
                // Checked again because an earlier recursive call in this loop may already have
                // completed the table.
                foreach (var table in tablesToAdd)
                {
                    if (tablesComplete.Any(tbl => tbl.TableName == table.TableName))
                        continue;
                    this.SetJoinOrder(tablesComplete, table, joins);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gives a comma list such as "&lt;table1&gt; a, &lt;table2&gt; b", skipping temp-table
        /// joins. It returns an empty string when no table join exists.
        /// </summary>
        public string GetFromQuery(IQueryGenerator queryGenerator)
        {
            string fullQuery = "";

            foreach (var join in this)
            {
                if (!join.IsTempTableJoin)
                {
                    if (fullQuery != "")
                        fullQuery += ", ";
                    fullQuery += join.Table.FullDBName(queryGenerator) + " " + join.Alias;
                }
            }

            return fullQuery;
        }

        /// <summary>
        /// Unlike GetFromQuery, this includes temp-table joins, joining every JoinQuery with " AND
        /// " in insertion order.
        /// </summary>
        public string GetJoinQuery()
        {
            string fullQuery = "";
            foreach (var join in this)
            {
                if (fullQuery != "")
                    fullQuery += " AND ";
                fullQuery += join.JoinQuery;
            }

            return fullQuery;
        }

        /// <summary>
        /// Returns the first join whose table name matches (case-sensitive). When none matches, it
        /// throws ActiveJoinNotFound, which the catch logs and rethrows.
        /// </summary>
        public ActiveJoin GetActiveJoinByTable(string TableName)
        {
            try
            {
                var joins = this._activeJoins.Where(actjoin => actjoin.Table != null && actjoin.Table.TableName == TableName);
                if (joins.Any() == false)
                    throw QueryComponentException.ActiveJoinNotFound(TableName);
                else
                    return joins.First();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same case-sensitive table-name match as GetActiveJoinByTable, but it reports absence as
        /// false instead of throwing.
        /// </summary>
        public bool ExistsByTable(string TableName)
        {
            try
            {
                if (!this._activeJoins.Where(actjoin => actjoin.Table != null && actjoin.Table.TableName == TableName).Any())
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Yields straight from the live list, so adding a join while enumerating makes the List
        /// enumerator throw.
        /// </summary>
        public IEnumerator<ActiveJoin> GetEnumerator()
        {
            foreach (var item in this._activeJoins)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (var item in this._activeJoins)
            {
                yield return item;
            }
        }
    }
}

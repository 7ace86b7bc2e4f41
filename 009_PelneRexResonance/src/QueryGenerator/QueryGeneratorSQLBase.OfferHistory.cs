using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Exceptions;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.QueryGenerator;

/// <summary>
/// The offer-history marking that the SQL generators share.
/// </summary>
public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
{
    /// <summary>
    /// Marks the offer-history rows in place, as the select-into path does: the selected field is true
    /// where the row has a match in the dedupe table (on the join's keys) and false where it has none,
    /// and the address key, where
    /// one is asked for, is taken from the matching dedupe row.
    /// </summary>
    public override void GetQueryStrings_OfferHistoryAddSelectedRecordsQueries(List<string> queriesDedupe, DatabaseTable tempOfferHistoryTable, DatabaseTable dedupeTable, string selectedFieldName, string addressKeyFieldName, AttributeConstant selectedFieldValue, IAttribute addressKeyAttribute, SelectionRule ruleUpdate)
    {
        string match = GetOfferHistoryDedupeMatch(tempOfferHistoryTable, dedupeTable, "d", "t");
        var matched = new AttributeConstant(true, ColumnDataType.Bool).DatabaseName(string.Empty, this);
        var notMatched = new AttributeConstant(false, ColumnDataType.Bool).DatabaseName(string.Empty, this);
        var sql = new StringBuilder(256);
        sql.AppendFormat("UPDATE t SET t.{0} = CASE WHEN EXISTS (SELECT 1 FROM {1} d WHERE {2}) THEN {3} ELSE {4} END",
            GetDatabaseObjectIndentifier(selectedFieldName), dedupeTable.FullDBName(this), match, matched, notMatched);
        if (addressKeyAttribute != null)
        {
            sql.AppendFormat(", t.{0} = (SELECT MAX({1}) FROM {2} d WHERE {3})",
                GetDatabaseObjectIndentifier(addressKeyFieldName), addressKeyAttribute.DatabaseName("d", this), dedupeTable.FullDBName(this), match);
        }

        sql.AppendFormat(" FROM {0} t", tempOfferHistoryTable.FullDBName(this));
        queriesDedupe.Add(sql.ToString());
    }

    /// <summary>The join's key pairs between the offer-history table (alias ohAlias) and the dedupe table (alias dedupeAlias).</summary>
    private string GetOfferHistoryDedupeMatch(DatabaseTable offerHistoryTable, DatabaseTable dedupeTable, string dedupeAlias, string ohAlias)
    {
        if (offerHistoryTable.TableName == dedupeTable.TableName ||
            !(_JoinList.GetJoin(offerHistoryTable.DatabaseID, offerHistoryTable.TableName, dedupeTable.TableName) is TableJoinSimple join) ||
            join.JoinKeyPairs.Count == 0)
        {
            throw new PelneRexException(string.Format("Table join not found between tables '{0}' and '{1}'", offerHistoryTable.TableName, dedupeTable.TableName));
        }

        bool ohFirst = join.Table1.TableName == offerHistoryTable.TableName;
        return string.Join(" AND ", join.JoinKeyPairs.Select(p => string.Format("{0}.{1} = {2}.{3}",
            dedupeAlias, GetDatabaseObjectIndentifier((ohFirst ? p.JoinKey2 : p.JoinKey1).ColumnName),
            ohAlias, GetDatabaseObjectIndentifier((ohFirst ? p.JoinKey1 : p.JoinKey2).ColumnName))));
    }
}

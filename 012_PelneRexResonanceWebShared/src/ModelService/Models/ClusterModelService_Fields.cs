/*
 * Enumerations for model projects: model type, clustering project status, field usage and input
 * types, comparison operators, cluster quality measures, publish, end and run statuses,
 * missing-data handling, enum processing and sort direction. Each uses implicit numbering from 0,
 * so its default value is its first member, such as Unknown for ModelType and DRAFT for project
 * status.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public enum ModelType
    {
        Unknown,
        Clustering,
        Classification,
        Regression,
        FiniteStateMachine,
        Recommender
    }

    public enum ClusteringDecisionTreeProjectStatus
    {
        DRAFT,
        INQUEUE,
        SCHEDULED,
        TRAINING,
        COMPLETED,
        CANCELED,
        ERROR,
        PUBLISHED
    }

    public enum FieldUsage
    {
        Input, 
        Output, 
        Unused
    }

    public enum InputFieldTypes
    {
        Boolean, 
        Integer, 
        Float,
        TextVar
    }

    /// <summary>
    /// Operators are grouped by the type they compare: plain equality and containment first, then
    /// STR_, INT_, FLOAT_ and DATE_ sets of comparisons. The trailing comma after DATE_GTE has no
    /// effect.
    /// </summary>
    public enum ComparisonOperator
    {
        EQUALS,
        NEQUALS,
        CONTAINS,
        STR_LT,
        STR_GT,
        STR_LTE,
        STR_GTE,
        INT_EQ,
        INT_NE,
        INT_LT,
        INT_GT,
        INT_LTE,
        INT_GTE,        
        FLOAT_EQ,
        FLOAT_NE,
        FLOAT_LT,
        FLOAT_GT,
        FLOAT_LTE,
        FLOAT_GTE,
        DATE_EQ,
        DATE_NE,
        DATE_LT,
        DATE_GT,
        DATE_LTE,
        DATE_GTE,
    }

    public enum ClusterMeasure
    {
        DaviesBouldinIndex,
        DunnIndex,
        SilhouetteIndex,
        RandIndex,
        AdjustedRandIndex,
        NID,
        VMeasure,
        NVI
    }

    public enum PublishOptions
    {
        NONE,
        ALWAYS,
        FITNESS_SCORE
    }

    public enum EndStatus
    {
        SUCCESS,
        ERROR,
        WARNING,
        UNKNOWN
    }

    public enum RunStatus
    {
        CREATED,
        SCHEDULED,
        QUEUED,
        STARTING,
        RUNNING,
        COMPLETED,
        CANCELED,
        UNKNOWN
    }

    public enum MissingData
    {
        UseMean,
        UseMedian,
        UseMode,
        SkipRow,
        ReportError
    }

    public enum EnumProcess
    {
        None,
        Standard,
        AddUnmapped
    }

    public enum SortDirection
    {
        ASCENDING,
        DESCENDING
    }
}

/*
 * Organization contract that joins the shared collection, validation, wiki and ordering roles and
 * returns every node through GetAllNodes.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Security;

public interface IOrganization : ISerializationCollectionItem, IValidation, IWikiPageAssociation, IOrderedObject
{
    List<IOrganizationNode> GetAllNodes();
}

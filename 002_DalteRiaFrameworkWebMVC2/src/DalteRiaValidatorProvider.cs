namespace DalteRia.Framework.Web.MVC2 
{ 
using System; 
using System.Collections.Generic; 
using System.Web; 
using System.Web.Mvc; 
 
using DalteRia; 
 
/// <summary>
/// Attaches a DalteRiaValidator only when the model is a Field; every other model gets no validator
/// from this provider.
/// </summary>
public class DalteRiaValidatorProvider : AssociatedValidatorProvider
{ 
    protected override IEnumerable<ModelValidator> GetValidators(ModelMetadata metadata, ControllerContext context, IEnumerable<System.Attribute> attributes) 
    { 
        if (metadata.Model is Field) 
        { 
            yield return new DalteRiaValidator(metadata, context); 
        } 
    } 
} 
 
} 

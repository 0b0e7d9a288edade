// Stands in for the MelbeTor library, which no registry serves: only the members that
// DalnoNia.Settings calls.
namespace MelbeTor.Interfaces
{
    public interface IValidate
    {
        List<ValidateResult> Validate(List<Guid> parentIds);
    }

    public class ValidateResult
    {
    }
}

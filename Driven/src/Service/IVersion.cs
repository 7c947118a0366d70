/*
 * Version check that returns a VersionState, a type nested in Version.
 */
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface IVersion
    {
        Task<Version.VersionState> Check();
    }
}

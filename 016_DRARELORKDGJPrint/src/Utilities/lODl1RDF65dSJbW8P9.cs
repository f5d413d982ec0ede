// Stand-in for the obfuscator's numbered-switch class r6fMvUJFqPUuONQxrj.lODl1RDF65dSJbW8P9, which no file holds: the code
// asks it HhN6wrolJ(number) as a yes/no before a job (海外购订单打印's print and delete buttons). Its logic isn't in the
// code; the answer is the program's numbered switch (App.config CommonJudgeStates, as DotNet.Common.CommonMethod.CommonJudgeState).
namespace r6fMvUJFqPUuONQxrj
{
    internal static class lODl1RDF65dSJbW8P9
    {
        internal static bool HhN6wrolJ(int number)
        {
            return DotNet.Common.CommonMethod.CommonJudgeState(number);
        }
    }
}

using System.Runtime.CompilerServices;

namespace BCF_Manager
{
    /// <summary>
    /// 갱신 작업(요약 정보 업데이트 작업 등의 업데이트 발생 이벤트 차단 작업)의
    /// 수행 여부를 결정하기 위한 헬퍼 클래스입니다.
    /// </summary>
    public class SuspendCounter
    {
        // ------------------------------------------------------------------
        // # Constructor(s) & Destructor

        /// <summary>
        /// SuspendCounter 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SuspendCounter()
        {
        }

        // ------------------------------------------------------------------
        // # Public Method(s)

        /// <summary>
        /// 갱신 작업의 중지 여부
        /// </summary>
        public bool IsSuspended
        {
            // Any nonzero count means paused, so nested pauses all hold.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (this.mSuspendCount != 0); }
        }

        /// <summary>
        /// 갱신 작업을 중지합니다.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Suspend()
        {
            // Each Suspend needs a matching Resume; after three calls, work resumes only on the
            // third release.
            this.mSuspendCount++;
        }

        /// <summary>
        /// 갱신 작업을 재개합니다.
        /// </summary>
        /// <returns>다음 갱신 작업의 재개 여부를 반환합니다.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Resume()
        {
            // The guard keeps an extra Resume from wrapping the unsigned count to its maximum,
            // which would leave work suspended for good.
            if (this.mSuspendCount > 0)
                this.mSuspendCount--;

            // Returns true also when Resume is called with the count already at zero, so callers
            // resuming work should treat true as "no pause remains", not "this call released the
            // last pause".
            return (this.mSuspendCount == 0);
        }

        // ------------------------------------------------------------------
        // # Member Variable(s)

        /// <summary>
        /// 갱신 작업을 중지한 횟수를 결정하는 변수입니다.
        /// </summary>
        private uint mSuspendCount;
    }
}

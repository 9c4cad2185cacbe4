using Xunit;

// 测试共用当前目录和静态设置，不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

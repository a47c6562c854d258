/*
 * Writes text results to a file line by line. The constructor opens or creates the file and
 * empties it, RecordResult buffers each string with a CRLF ending, and RecordEnd flushes and
 * closes the writer along with its stream; writing after that throws.
 */
using System.IO;

namespace writetxt
{
    class WriteToTxtClass
    {
        //写
        FileStream myStream;
        StreamWriter myStreamWriter;

        public WriteToTxtClass(string str)
        {
            myStream = new FileStream(str, FileMode.OpenOrCreate, FileAccess.Write);
            // OpenOrCreate keeps existing bytes, so without SetLength(0) a shorter new output
            // would leave the old file's tail behind it.
            myStream.SetLength(0);//需要先将原有文件的内容清零，然后才能写入数据中去
            myStreamWriter = new StreamWriter(myStream);
            //将书签留在文件的最开始处
            myStreamWriter.Flush();//清空当前编写器中的所有缓冲区，使得所有缓冲数据写入基础流中
            myStreamWriter.BaseStream.Seek(0, SeekOrigin.Begin);//将对象用作基础流的读写位置定位在文件的最开头处
        }

        public void RecordResult(string myResult)
        {
            // Output stays buffered until RecordEnd flushes and closes it.
            myStreamWriter.Write(myResult + "\r\n");//换行
        }
        public void RecordEnd()
        {
            myStreamWriter.Flush();//清空当前编写器中的所有缓冲区，使得所有缓冲数据写入基础流中
            myStreamWriter.Close();
        }


    }
}

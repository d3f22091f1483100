/*
 * Declares two enums of named int codes and five plain structs that hold one row each as public
 * string fields. None of them has methods or checks. Because the structs are value types,
 * assigning or passing one copies every field, so a change made to the copy never reaches the
 * original. Every field is a string, including those whose names start with i or d, so any parsing
 * of numbers or dates is left to whoever reads them. A new instance has every field null.
 */
namespace School_Entity {
     /// <summary>
     /// The values are set explicitly and leave gaps: 61 has no name, yet (FuncID)61 is still a
     /// legal value and its ToString() gives "61". default(FuncID) is System, because System is 0.
     /// </summary>
     public enum FuncID:int {
        System=0,
       StudentCJ=1,
       TeacherPJ=2,
       SkyHouse=10,
       SkyCourseWare=11,
       SkyWork=12,
       SkyJob=13,
       SkyGraduation=14,
       /// <summary>
       /// SkyNNews is declared after 14 but is smaller, so Enum.GetValues sorts by value and lists
       /// SkyNNews before SkyHouse (5 before 10), not in source order.
       /// </summary>
       SkyNNews=5,
       SkyStudent=51,
       SkyTeacher=52,
       SkyCoruse=53,
       SkyEmail=54,
       SkySearchZS=55,
       SkyStudengReg=56,
       SkyForm=57,
       SkyExamPlay=58,
       SkyWeb=59,
       SkyBBs=60,
       SkyAutoCourse=62,
       SkyBJOther=63,
       SkySalaryFiled=64,
       SkyElective=65,
     }
     /// <summary>
     /// The values are explicit, so stored int codes stay the same if the members are reordered. An
     /// OprType that was never assigned reads as Insert (0).
     /// </summary>
     public enum OprType:int {
         Insert = 0,
         Update = 1,
         Delete = 2,
         Select = 3
     }
        /// <summary>
        /// S_SkyAutoID has seven string fields. iAutoValue is text, so it must be parsed before any
        /// arithmetic.
        /// </summary>
        public struct S_SkyAutoID
        {
             public string iID;
             public string sAutoID;
             public string sAutoAdd;
             public string iAutoValue;
             public string sAutoInfo;
             public string dCreateDate;
             public string sIP;
        }
        public struct S_SkyBbs
        {
             public string iID;
             public string sUserID;
             public string sUserName;
             public string sSex;
             public string sUserPic;
             public string sQQ;
             public string sHomePage;
             public string sUserFrom;
             public string sUserEmail;
             public string sUserTitle;
             public string sUserInfo;
             public string iUserHF;
             public string iIsShow;
             public string iPID;
             public string iIsAdminRead;
             public string dCreateDate;
             public string sIP;
        }
        public struct S_SkyCertificate
        {
             public string iID;
             public string sCNumber;
             public string sUserID;
             public string sSkyDID;
             public string sSkyPID;
             public string sSkyCID;
             public string sSkyTID;
             public string sCTID;
             public string sCTInfo;
             public string dCreateDate;
             public string sIP;
        }
        public struct S_SkyCertificateType
        {
             public string iID;
             public string sCTID;
             public string sCTName;
             public string sCTInfo;
             public string dCreateDate;
             public string sIP;
        }
        /// <summary>
        /// S_SkyClass has twenty string fields, which makes it a large value to copy on each
        /// assignment or by-value call.
        /// </summary>
        public struct S_SkyClass
        {
             public string iID;
             public string sSkyCID;
             public string sSkyCName;
             public string sSkyDID;
             public string sSkyPID;
             public string sCInTime;
             public string sCLeader;
             public string sCInfo;
             public string sMCode;
             public string iShowID;
             public string dCreateDate;
             public string sIP;
             public string sSkyTeacherDID;
             public string sSkyTeacherPID;
             public string sCNote;
             /// <summary>
             /// The class counts are strings, so iBMNumber and iLQNumber must be parsed before they
             /// are compared. As strings, "9" ranks above "10".
             /// </summary>
             public string iBMNumber;	//报名班级人数
             public string iLQNumber;	//录取班级人数
             public string sCWord;	//班级口号
             public string sFRoom;	//班级所在专业室
             public string sFCaiChan;	//班级所需采购材料
        }
}
